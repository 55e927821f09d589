// Stand-in for the outside library Alnolin.Agenta (namespace Alnolin.Agenta.Kunde), written from the
// calls of Alnolin.Fib4.Shared; it holds only the types and members that library uses.
using Alnolin.Agenta.Shared;

namespace Alnolin.Agenta.Kunde;

public abstract class KundenDto : AgentaDto
{
    public override decimal EntitaetsId => Id;
    public decimal Id { get; set; }
}

public class HaushaltsDto : KundenDto
{
    public override EntityTypes Typ => EntityTypes.Kunde_Haushalt;
}

public class FirmenDto : KundenDto
{
    public override EntityTypes Typ => EntityTypes.Kunde_Firma;
}

/// <summary>
/// A customer's wishes; every priority is 6 until set.
/// </summary>
public class WuenscheDto
{
    public decimal ID { get; set; }
    public int PrioImmo { get; set; } = 6;
    public int PrioAusbildung { get; set; } = 6;
    public int PrioAuszahlung { get; set; } = 6;
    public int PrioSelbstaendigkeit { get; set; } = 6;
    public int PrioNachfolge { get; set; } = 6;
    public decimal Kosten { get; set; }
    public int KostenJahr { get; set; }
    public string? SonstArt { get; set; }
    public decimal SonstKapital { get; set; }
    public int SonstJahr { get; set; }
}
