using Alnolin.Agenta;
using System.ComponentModel.DataAnnotations;
using Agenta = Alnolin.Agenta;

#nullable enable
namespace Alnolin.Fib4.Shared {
  /// <summary>
  /// Product with liability type and per-client sustainability data.
  /// </summary>
  public class Fib4ProduktDto : Agenta.ProduktDto, IValidatableObject {
    /// <summary>
    /// Nur für sparte PH (Privathaftpflicht) interessant.
    /// 0=Keine Angabe, 1=Basis, 2=Komfort
    /// </summary>
    public decimal? Haftpflichtart { get; set; }
    /// <summary>
    /// Pro Mandant die Information ob das Hauptprodukt des jeweiligen Mandanten nachhaltig ist (true, false) oder nicht (null).
    /// Soll für den Rahmenvertrag AM/DE und die Freistellung von AM.
    /// </summary>
    public Dictionary<decimal, bool?>? NachhaltigkeitJeMandant { get; set; }

    /// <summary>
    /// Copies ProduktDto.Fake field by field, leaving Haftpflichtart and NachhaltigkeitJeMandant
    /// null.
    /// </summary>
    public static Fib4ProduktDto Fake {
      get {
        ProduktDto pd = ProduktDto.Fake;
        return new Fib4ProduktDto() { Id = pd.Id, GesellschaftsId = pd.GesellschaftsId, Nummer = pd.Nummer, Langbezeichnung = pd.Langbezeichnung, Kurzbezeichnung = pd.Kurzbezeichnung, Tarif = pd.Tarif, Sparte = pd.Sparte, GueltigVon = pd.GueltigVon, GueltigBis = pd.GueltigBis, USt = pd.USt, Kompasse = pd.Kompasse, Nachhaltig = pd.Nachhaltig, Bemerkung = pd.Bemerkung, Formeln = pd.Formeln };
      }
    }
    public IEnumerable<ValidationResult> Validate(ValidationContext context) {
      // The liability type is required only for the PH line; other lines never get this error.
      if (this.Sparte == "PH") {
        if (!Haftpflichtart.HasValue) {
          yield return new ValidationResult("Bitte eine Haftpflichtart auswählen.", new[] { nameof(Haftpflichtart) });
        }
      }
    }
  }
}
