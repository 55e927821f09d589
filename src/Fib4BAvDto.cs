/*
 * A data object for pension-scheme input that is checked in two stages. The data annotation
 * attributes check ranges, dates and lengths. Validate then checks the number of decimal places in
 * BWS and VLHoehe. Durchfuehrungswege holds a combination of Wege flags as an int, and
 * HatDurchfuehrungsweg and SetDurchfuehrungsweg read and change single bits in it.
 */
using System.Collections;
using System.ComponentModel.DataAnnotations;
#nullable enable
namespace Alnolin.Fib4.Shared {
  public class Fib4BAvDto : IValidatableObject {
    /// <summary>
    /// Each value is a separate bit, so all four ways together give 15. They are stored combined in
    /// Durchfuehrungswege.
    /// </summary>
    [Flags] public enum Wege { _363 = 1, _40b = 2, Unterstuetzungskasse = 4, Zusage = 8 }

    [Range(1, 3, ErrorMessage = "Bitte eine vorhandene Finanzierungsform auswählen.")] public int? Finanzierung { get; set; }
    /// <summary>
    /// This range only checks 0 to 255. It does not check which bits are set; the two helper
    /// methods below give the flag meaning.
    /// </summary>
    [Range(0, 255, ErrorMessage = "Bitte vorhandene Durchführungswege auswählen.")] public int? Durchfuehrungswege { get; set; }
    public decimal? AktuelleDurchdringung { get; set; }
    public int? Durchdringung { get; set; }
    /// <summary>
    /// RangeAttribute parses both bound strings as DateTime. A null value counts as valid, so the
    /// date stays optional.
    /// </summary>
    [Range(typeof(DateTime), "1753-01-01", "9999-12-31", ErrorMessage = "Das Durchdringungsdatum muss am oder nach dem 01.01.1753 liegen.")] public DateTime? DurchdringungDatum { get; set; }
    [Range(0, Int32.MaxValue, ErrorMessage = "Neuabschlüsse müssen größer oder gleich0 sein.")] public int? NeuAbschluesse { get; set; }
    [Range(typeof(DateTime), "1753-01-01", "9999-12-31", ErrorMessage = "Das Neuabschlussdatum muss am oder nach dem 01.01.1753 liegen.")] public DateTime? NeuAbschluesseDatum { get; set; }
    [Range(0d, 999999999999d, ErrorMessage = "BWS muss größer oder gleich0 sein.")] public decimal? BWS { get; set; }
    [MaxLength(150)] public string? Gesellschaften { get; set; }
    [MaxLength(150)] public string? Tarife { get; set; }
    [MaxLength(150)] public string? Tarifgruppen { get; set; }
    [Range(typeof(DateTime), "1753-01-01", "9999-12-31", ErrorMessage = "Der Beratungsbeginn muss am oder nach dem 01.01.1753 liegen.")] public DateTime? Beratungsbeginn { get; set; }
    public bool? NeuerRahmenvertrag { get; set; }
    [Range(0d, 999999999999d, ErrorMessage = "VL-Zuschuss muss größer oder gleich0 sein.")] public decimal? VLHoehe { get; set; }
    [MaxLength(150)] public string? VLBemerkung { get; set; }

    /// <summary>
    /// Null counts as 0, so no way is set. Example: 5 is _363 plus Unterstuetzungskasse, and asking
    /// for _40b gives 5 &amp; 2 = 0, which is false.
    /// </summary>
    public bool HatDurchfuehrungsweg(Wege weg) { return ((Durchfuehrungswege ?? 0) & (int)weg) != 0; }
    /// <summary>
    /// Both branches turn null into a number. Starting from null and setting Zusage gives 8.
    /// Clearing it again gives 0, not null.
    /// </summary>
    public void SetDurchfuehrungsweg(Wege weg, bool gesetzt) { Durchfuehrungswege = gesetzt ? (Durchfuehrungswege ?? 0) | (int)weg : (Durchfuehrungswege ?? 0) & ~(int)weg; }

    /// <summary>
    /// Validator calls this only after the attribute checks have passed. Each error names the one
    /// property it belongs to.
    /// </summary>
    public IEnumerable<ValidationResult> Validate(ValidationContext context) {
      if (BWS != null) {
        // 12.5 truncates to 12 and fails. 12.0 equals 12 as a decimal, whatever the scale, and
        // passes.
        if (Decimal.Truncate((Decimal)BWS) != (Decimal)BWS) {
          yield return new ValidationResult("Bitte BWS ohne Nachkommastellen eingeben.", new[] { "BWS" });
        }
      }
      if (VLHoehe != null) {
        // 3.456 rounds to 3.46 and fails. 3.45 passes.
        if (Decimal.Round((Decimal)VLHoehe, 2) != (Decimal)VLHoehe) {
          yield return new ValidationResult("Bitte VL-Zuschuss mit höchstens zwei Nachkommastellen eingeben.", new[] { "VLHoehe" });
        }
      }
    }
  }
}
