/*
 * Bundles lookup data: Mitarbeiter and Mandanten as ID/name pairs, and Status, Zahlweisen and
 * Exportspalten as string lists, all starting empty.
 */
using Alnolin.Agenta;

namespace Alnolin.Fib4.Shared;

public record ExplorerLookup(decimal ID, string Name);

public class ExplorerSetup
{
    public List<ExplorerLookup> Mitarbeiter { get; set; } = [];
    public List<ExplorerLookup> Mandanten { get; set; } = [];

    public List<string> Status { get; set; } = [];
    public List<string> Zahlweisen { get; set; } = [];

    public List<string> Exportspalten { get; set; } = [];
}
