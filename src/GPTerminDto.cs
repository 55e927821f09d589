/*
 * Appointment data with an advisor, an optional co-advisor, participants, topics, time and place,
 * plus static name tables for occasions and contact types.
 */
namespace Alnolin.Fib4.Shared;

public class GPTerminDto
{
    public int ID { get; set; }
    public decimal Berater { get; set; }
    public decimal? Beisitzer { get; set; }
    public byte Kontaktart { get; set; }
    /// <summary>
    /// Defaults to the local time at construction, not UTC.
    /// </summary>
    public DateTime Zeit { get; set; } = DateTime.Now;
    public string Ort { get; set; } = "";
    public List<decimal> TeilnehmerIDs { get; set; } = [];
    public List<decimal> ThemenIDs { get; set; } = [];
    /// <summary>
    /// Defaults to 7; at zero-based index 7, Anlassnamen holds "Sonstiges", which matches the
    /// free-text SonstigerAnlass field.
    /// </summary>
    public byte Anlass { get; set; } = 7;
    public string SonstigerAnlass { get; set; } = "";
    public string Weitere { get; set; } = "";
    public string? SMS { get; set; }

    /// <summary>
    /// Standardanlässe für den Dropdown
    /// </summary>
    public static readonly string[] Anlassnamen = ["Analysegespräch", "Einkommensbilanz", "Folgeanalyse", "Gesundheitsbilanz", "Ruhestandsbilanz", "Servicetermin", "Sicherheitsbilanz", "Sonstiges", "Vermögensbilanz", "Jahresgespräch", "bAV Erstgespräch", "bAV Zweitgespräch", "bAV Servicegespräch"];

    /// <summary>
    /// Kontaktarten im Gespräch
    /// </summary>
    public static readonly string[] Kontaktarten = ["Persönlich", "Telefonisch", "Chat / Online-Beratung", "E-Mail"];
}
