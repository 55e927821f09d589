/*
 * Plain data classes for a document package: a titled package with an optional description and
 * HTML footer holds a list of template entries. Each entry names a file and carries its graphics
 * and per-template flags.
 */
namespace Alnolin.Fib4.Shared;

public class GPDokumentpaket
{
    public int ID { get; set; }
    public string Bezeichnung { get; set; } = "";
    public string? Beschreibung { get; set; }
    public string? HtmlFooter { get; set; }
    /// <summary>
    /// Starts as an empty list, so a new package is never null here.
    /// </summary>
    public List<GPVorlage> Vorlagen { get; set; } = [];
}

public class GPVorlage
{
    public int ID { get; set; }
    public string Bezeichnung { get; set; } = "";
    public string Dateiname { get; set; } = "";
    public bool DateiVorhanden { get; set; } = true;
    public List<string> Grafiken { get; set; } = [];
    public bool Optional { get; set; } = false;
    public bool Verwenden { get; set; } = true;
    public bool Nummerieren { get; set; } = true;
    public bool Logo { get; set; } = true;
    public bool Fuellen { get; set; } = false;
    public bool FuellenOptional { get; set; } = false;
    public bool ExklusivDrucken { get; set; } = false;
}
