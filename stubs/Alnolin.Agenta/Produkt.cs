// Stand-in for the outside library Alnolin.Agenta (namespace Alnolin.Agenta), written from the calls
// of Alnolin.Fib4.Shared; it holds only the types and members that library uses.
using Alnolin.Agenta.Shared;

namespace Alnolin.Agenta;

public class ProduktDto : AgentaDto
{
    public override EntityTypes Typ => EntityTypes.Produkt;
    public override decimal EntitaetsId => Id;

    public decimal Id { get; set; }
    public decimal GesellschaftsId { get; set; }
    public string? Nummer { get; set; }
    public string? Langbezeichnung { get; set; }
    public string? Kurzbezeichnung { get; set; }
    public string? Tarif { get; set; }
    public string? Sparte { get; set; }
    public DateTime? GueltigVon { get; set; }
    public DateTime? GueltigBis { get; set; }
    public decimal? USt { get; set; }
    public string? Kompasse { get; set; }
    public bool? Nachhaltig { get; set; }
    public string? Bemerkung { get; set; }
    public string? Formeln { get; set; }

    /// <summary>
    /// A new placeholder for a product that is not known, on each read.
    /// </summary>
    public static ProduktDto Fake => new()
    {
        Nummer = "0",
        Langbezeichnung = "Unbekanntes Produkt",
        Kurzbezeichnung = "Unbekannt",
        Sparte = "",
        GueltigVon = new DateTime(1900, 1, 1)
    };
}
