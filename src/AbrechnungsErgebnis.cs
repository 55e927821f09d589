/*
 * Result data of a run: one AbrechnungsErgebnis, keyed by a Guid, holds an
 * AbrechnungsEinzelergebnis per entry with counts, amounts, elapsed seconds, AbrechnungsMeldung
 * rows and generated documents as raw bytes with a MIME type.
 */
using System.Text.Json.Serialization;

namespace Alnolin.Fib4.Shared;

public class AbrechnungsErgebnis
{
    public Guid ID { get; set; }
    public List<AbrechnungsEinzelergebnis> Ergebnisse { get; set; } = [];
}

public class AbrechnungsEinzelergebnis
{
    public decimal Mandant { get; set; }
    public string Name { get; set; } = "";

    public int Nummer { get; set; }
    public DateTime Datum { get; set; }

    public bool Gespeichert { get; set; }
    public bool Abgeschlossen { get; set; }

    public string Aktion { get; set; } = "";
    public int Anzahl { get; set; }
    public int Geprueft { get; set; }
    public int Fehler { get; set; }

    public decimal Vereinnahmt { get; set; }
    public decimal Verteilt { get; set; }

    public double Sekunden { get; set; }

    /// <summary>
    /// JsonIgnore keeps ProtokollXML out of System.Text.Json serialization and deserialization, so
    /// it lives only on the in-process object; having no initializer, it is null until set.
    /// </summary>
    [JsonIgnore]
    public string ProtokollXML { get; set; }

    public List<AbrechnungsMeldung> Meldungen { get; set; } = [];
    public List<AbrechnungsDokument> Dokumente { get; set; } = [];
}

public class AbrechnungsMeldung
{
    /// <summary>
    /// Nullable, so a Meldung can exist without a VertragsID.
    /// </summary>
    public decimal? VertragsID { get; set; }
    public string Antrag { get; set; } = "";
    public string Police { get; set; } = "";
    public string Art { get; set; } = "";
    public decimal Betrag { get; set; }
    public string Status { get; set; } = "";
    public string Text { get; set; } = "";
}

public class AbrechnungsDokument
{
    public string Dateiname { get; set; } = "";
    public string Mime { get; set; } = "";
    public byte[] Daten { get; set; } = [];
    public bool Archiviert { get; set; }
}
