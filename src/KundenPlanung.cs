using Alnolin.Agenta.Kunde;

namespace Alnolin.Fib4.Shared;

/// <summary>
/// Geschäftslogik der Kundenplanung.
/// </summary>
public static class KundenPlanung
{
    /// <summary>
    /// Prüft, ob die Wunschdaten (<c>WUENSCHE</c>) des Kunden bereits erfasst wurden:
    /// ID &lt;&gt; 0 oder eine Priorität &lt;&gt; 6 oder Kosten, Kosten-Jahr, sonstige Art,
    /// sonstiges Kapital bzw. sonstiges Jahr belegt.
    /// </summary>
    /// <param name="w">Wunschdaten des Kunden (<c>WUENSCHE</c>).</param>
    /// <returns><c>true</c>, wenn die Wunschdaten bereits erfasst sind.</returns>
    public static bool WuenscheErfasst(WuenscheDto w) =>
        w.ID != 0
        || w.PrioImmo != 6
        || w.PrioAusbildung != 6
        || w.PrioAuszahlung != 6
        || w.PrioSelbstaendigkeit != 6
        || w.PrioNachfolge != 6
        || w.Kosten != 0
        || w.KostenJahr != 0
        || !string.IsNullOrWhiteSpace(w.SonstArt)
        || w.SonstKapital != 0
        || w.SonstJahr != 0;
}
