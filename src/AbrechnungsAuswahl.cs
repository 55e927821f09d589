/*
 * Data for choosing what to run: a selection lists Mandanten, each with its next number and
 * earlier AbrechnungsStand entries, plus Sammelfreigabe definitions given by ID and title.
 */
namespace Alnolin.Fib4.Shared;

public class AbrechnungsAuswahl
{
    public List<AbrechnungsMandant> Mandanten { get; set; } = [];
    public List<SammelfreigabeDefinition> Sammelfreigaben { get; set; } = [];
}

public class AbrechnungsMandant
{
    public decimal ID { get; set; }
    public string Name { get; set; } = "";
    public int NaechsteNummer { get; set; }
    public List<AbrechnungsStand> Bisherige { get; set; } = [];
}

public record AbrechnungsStand(int Nummer, DateTime Datum, string Status);

public record SammelfreigabeDefinition(int ID, string Titel);
