/*
 * Holds a short analysis made of wishes, people and lists of amounts, with totals recomputed on
 * every read. Income adds each person's net income, child benefit, maintenance and capital-forming
 * payments to all household incomes.
 */
namespace Alnolin.Fib4.Shared;

public class GPKurzanalyse
{
    public List<GPWunsch> Wuensche { get; set; } = [];
    public List<GPVersorgungPerson> Personen { get; set; } = [];
    public List<GPBetrag> Haushaltseinnahmen { get; set; } = [];
    public List<GPBetrag> Ausgaben { get; set; } = [];
    public List<GPBetrag> Vermoegen { get; set; } = [];
    public List<GPBetrag> Verbindlichkeiten { get; set; } = [];

    // Abgeleitete Kennzahlen
    public decimal Einnahmensumme => Personen.Sum(p => p.Nettoeinkommen + p.Kindergeld + p.Unterhalt + p.VermoegenswirksameLeistungen) + Haushaltseinnahmen.Sum(p => p.Wert);
    public decimal Ausgabensumme => Ausgaben.Sum(p => p.Wert);
    /// <summary>
    /// Example: income 3000 and expenses 2200 give 800.
    /// </summary>
    public decimal Liquiditaet => Einnahmensumme - Ausgabensumme;
    public decimal Nettovermoegen => Vermoegen.Sum(p => p.Wert) - Verbindlichkeiten.Sum(p => p.Wert);
}
