/*
 * Describes one bulk change to many contracts: the selected IDs plus optional new field values.
 * Validate checks these and throws ArgumentException on the first rule broken.
 */
namespace Alnolin.Fib4.Shared;

public class VertragsSammelaenderung
{
    public List<decimal> VertragsIDs { get; set; } = [];
    public string? Status { get; set; }
    public decimal? AV1 { get; set; }
    public decimal? Mandant { get; set; }
    public string? Produktnummer { get; set; }
    public string? Zahlweise { get; set; }
    public DateTime? Endedatum { get; set; }
    public DateTime? Wiedervorlage { get; set; }
    public bool WiedervorlageLoeschen { get; set; }

    /// <summary>
    /// Any non-blank string, any non-null value or the delete flag counts as a change; VertragsIDs
    /// are not considered.
    /// </summary>
    public bool HatAenderung => !string.IsNullOrWhiteSpace(Status) || AV1 is not null
        || Mandant is not null || !string.IsNullOrWhiteSpace(Produktnummer)
        || !string.IsNullOrWhiteSpace(Zahlweise) || Endedatum is not null
        || Wiedervorlage is not null || WiedervorlageLoeschen;

    public void Validate()
    {
        // The list must hold 1 to 2500 IDs, each a positive whole number, so 0 or 3.5 fails.
        if (VertragsIDs.Count is 0 or > 2500
            || VertragsIDs.Any(id => id <= 0 || decimal.Truncate(id) != id))
            throw new ArgumentException("Bitte zwischen 1 und 2500 Verträge auswählen.");
        if (!HatAenderung) throw new ArgumentException("Bitte mindestens eine Änderung wählen.");
        // Only one of the two follow-up options may be chosen.
        if (WiedervorlageLoeschen && Wiedervorlage is not null)
            throw new ArgumentException("Für die Wiedervorlage bitte entweder ein Datum wählen oder das Datum löschen.");
        foreach (var datum in new[] { Endedatum, Wiedervorlage })
        {
            // Dates before 1753 are rejected; only Endedatum and Wiedervorlage are checked.
            if (datum is not null && datum.Value.Year < 1753)
                throw new ArgumentException("Das Datum muss ab dem 01.01.1753 liegen.");
        }
    }
}

public record VertragsSammelergebnis(int Vertraege, string Meldung);
