/*
 * Scales Beitrag by a factor chosen from ZW, e.g. 50 with "v" gives 200.
 */
namespace Alnolin.Fib4.Shared;

public static class ExplorerAuswertung
{
    public static decimal Jahresbeitrag(Fib4SuchErgebnisDto v)
    {
        // A null or unknown ZW gives factor 0.
        var faktor = v.ZW?.ToUpperInvariant() switch { "M" => 12, "V" => 4, "H" => 2, "J" => 1, _ => 0 };
        return v.Beitrag * faktor;
    }
}
