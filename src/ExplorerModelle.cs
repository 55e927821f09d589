/*
 * Data carriers for exporting search results: the request, the produced file, and one cell value.
 */
namespace Alnolin.Fib4.Shared;

public class ExplorerExportauftrag
{
    public List<Fib4SuchErgebnisDto> Ergebnisse { get; set; } = [];
    /// <summary>
    /// Format defaults to "Excel" when unset.
    /// </summary>
    public string Format { get; set; } = "Excel";
}

public record ExplorerExportdatei(byte[] Inhalt, string Mimetyp, string Dateiname);
public record ExplorerExportwert(string Text, decimal? Zahl = null, DateTime? Datum = null);
