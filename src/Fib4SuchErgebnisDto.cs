/*
 * A search result row that adds contract, agency, person and company details to ErgebnisDto.
 * Exportwerte starts as an empty dictionary, so entries can be added without a null check.
 */
using Alnolin.Agenta;
using System.Collections.Generic;

#nullable enable
namespace Alnolin.Fib4.Shared {
  public class Fib4SuchErgebnisDto : Alnolin.Agenta.Vertragssuche.ErgebnisDto {
    public decimal VertragsId { get; set; }
    public string? AgenturNr { get; set; }
    public string? VPName { get; set; }
    public DateTime? SPAbDatum { get; set; }
    public string? MandantName { get; set; }
    public string? AV1Name { get; set; }
    public string? AV2Name { get; set; }
    public string? Kunde { get; set; }
    public string? Gesellschaft { get; set; }
    public Dictionary<string, ExplorerExportwert> Exportwerte { get; set; } = new Dictionary<string, ExplorerExportwert>();
  }
}
