namespace Alnolin.Fib4.Shared;

/// <summary>
/// Abgerechnete Provision eines Antrags.
/// </summary>
public class MitarbeiterProvisionDto
{
    /// <summary>Eindeutige Kennung der Abrechnung.</summary>
    public decimal Id { get; set; }

    /// <summary>ID des abgerechneten Versicherungsvertrags.</summary>
    public decimal VertragId { get; set; }

    /// <summary>Nummer des Antrags.</summary>
    public string? Antragsnummer { get; set; }

    /// <summary>Abrechnungsdatum.</summary>
    public DateTime? AbrechDatum { get; set; }

    /// <summary>Bruttobetrag.</summary>
    public decimal? Brutto { get; set; }

    /// <summary>Stornoreserve.</summary>
    public decimal? Stornoreserve { get; set; }

    /// <summary>Nettobetrag.</summary>
    public decimal? Netto { get; set; }

    /// <summary>Anteil (Einheiten).</summary>
    public decimal? Einheiten { get; set; }

    /// <summary>Bezeichnung der Art.</summary>
    public string? Art { get; set; }

    /// <summary>Text der Provisionsart.</summary>
    public string? Provisionsart { get; set; }

    /// <summary>Text der Abrechnungsart.</summary>
    public string? Abrechnungsart { get; set; }

    /// <summary>ID des abrechnenden Mandanten.</summary>
    public decimal? MandantId { get; set; }

    /// <summary>Mandantennummer.</summary>
    public string? MandantNummer { get; set; }

    /// <summary>ID des Geldeingangsmandanten.</summary>
    public decimal? GeldeingangsmandantId { get; set; }

    /// <summary>Mandantennummer des Geldeingangsmandanten.</summary>
    public string? GeldeingangsmandantNummer { get; set; }
}
