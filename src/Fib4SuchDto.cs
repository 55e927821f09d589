using System.Collections.Generic;
#nullable enable
namespace Alnolin.Fib4.Shared {
  /// <summary>
  /// Contract search with Fib4 extras; unknown criteria go into WeitereKriterien.
  /// </summary>
  public class Fib4SuchDto : Alnolin.Agenta.Vertragssuche.SuchDto {
    public bool? Gewerbe { get; set; }
    public string? VersichertePerson { get; set; }

    public string? Umstellung { get; set; }
    public string? Uebertragung { get; set; }
    /// <summary>
    /// Versteht folgende Parameter:
    /// Ort, PLZ, ZielgruppeODER, InkassoKd, InkassoKo, Gewerbe, Status, Verursacher, BAV, UV, Finanzierung, Fondsgrade, Durchfuehrungswege, Agentursuche,Vergütungsgruppen, Land, Art, Provisionsabrechnung, Gesellschaft
    /// </summary>
    public Dictionary<string,string> WeitereKriterien { get; set; } = new Dictionary<string, string>();
  }
}
