namespace Alnolin.Fib4.Shared;

/// <summary>
/// Karriereplanstufe aus <c>KARRIEREPLAN</c>.
/// </summary>
public class KarriereplanLookup
{
    /// <summary>ID des Karriereplans.</summary>
    public decimal ID { get; set; }

    /// <summary>Mandant des Karriereplans.</summary>
    public decimal Mandant { get; set; }

    /// <summary>Stufe des Karriereplans.</summary>
    public short Stufe { get; set; }

    /// <summary>Bezeichnung des Karriereplans.</summary>
    public string? Bezeichnung { get; set; }
}
