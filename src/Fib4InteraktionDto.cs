/*
 * A plain holder for one interaction entry. Art starts as an empty string and is never null after
 * construction; the other text fields may be null.
 */
#nullable enable
namespace Alnolin.Fib4.Shared {
  public sealed class Fib4InteraktionDto {
    public decimal Id { get; set; }
    public DateTime? Datum { get; set; }
    public decimal? MID { get; set; }
    public string? Mitarbeiter { get; set; }
    public string? MitarbeiterNr { get; set; }
    public string Art { get; set; } = "";
    public string? Beschreibung { get; set; }
    public string? Link { get; set; }
  }
}
