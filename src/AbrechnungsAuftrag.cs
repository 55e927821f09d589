/*
 * Holds the settings of one AbrechnungsAuftrag as plain properties; Datum defaults to today,
 * Sortierung to Kunde, and PDF is the only output flag switched on by default.
 */
namespace Alnolin.Fib4.Shared;

public class AbrechnungsAuftrag
{
    public decimal Mandant { get; set; }
    public int Nummer { get; set; }

    public AbrechnungsAktion Aktion { get; set; }

    public DateTime Datum { get; set; } = DateTime.Today;

    public bool SaldenUebernehmen { get; set; }
    public bool MitOffenenBuchungen { get; set; }
    public bool Absteigend { get; set; }

    public AbrechnungsSortierung Sortierung { get; set; } = AbrechnungsSortierung.Kunde;

    public bool PDF { get; set; } = true;
    public bool Excel { get; set; }
    public bool CSV { get; set; }

    public bool Archivieren { get; set; }
}
