namespace Alnolin.Fib4.Shared;

/// <summary>
/// Parameter als Druckanforderung für einen Gesprächsprotokoll-Druck.
/// </summary>
/// <param name="Beratung">Zu druckendes Gesprächsprotokoll.</param>
/// <param name="TerminID">Kunden-Termin zum Protokoll.</param>
/// <param name="PaketID">ID des Pakets zum Termin.</param>
/// <param name="Auswahl">Die zu druckenden Vorlagen mit Druckoptionen.</param>
/// <param name="ImDMS">Gibt an, ob das Dokument im DMS abgelegt werden soll.</param>
public record GPDruckanforderung(
    GespraechsprotokollDto? Beratung, int TerminID, int PaketID, List<GPVorlagenauswahl> Auswahl, bool ImDMS);

/// <summary>
/// Druckoptionen zu einer Vorlage.
/// </summary>
/// <param name="ID">ID des Gesprächsprotokoll-Vorlagentyps.</param>
/// <param name="Verwenden">Gibt an, ob die Vorlage verwendet werden soll.</param>
/// <param name="Fuellen">Gibt an, ob die Seiten fortlaufend gefüllt werden sollen.</param>
/// <param name="Nummerieren">Gibt an, ob die Seiten nummeriert werden sollen.</param>
/// <param name="Logo">Gibt an, ob das Logo ausgewählt wurde.</param>
public record GPVorlagenauswahl(int ID, bool Verwenden, bool Fuellen, bool Nummerieren, bool Logo);

/// <summary>
/// Einzeldokument innerhalb des Druckergebnisses.
/// </summary>
/// <param name="Bezeichnung">Bezeichnung des Vorlagendokuments.</param>
/// <param name="Inhalt">PDF-Inhalt des Einzeldokuments.</param>
public record GPDruckdokument(string Bezeichnung, byte[] Inhalt);

/// <summary>
/// Ergebnis eines Gesprächsprotokoll-Drucks.
/// </summary>
/// <param name="Bezeichnung">Bezeichnung des Druckergebnisses.</param>
/// <param name="Gesamt">Gesamt-PDF mit allen Vorlagen der Auswahl.</param>
/// <param name="Einzel">Einzelne PDF-Dateien je ausgewählter Vorlage.</param>
public record GPDruckergebnis(string Bezeichnung, byte[] Gesamt, List<GPDruckdokument> Einzel);
