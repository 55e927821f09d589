/*
 * Enums for billing actions, billing sort orders and topic consultation states.
 */
namespace Alnolin.Fib4.Shared;

public enum AbrechnungsAktion { Keine, Probelauf, Abrechnen, Stornieren, Bericht, Nachbearbeiten }
public enum AbrechnungsSortierung { Antragsdatum, Beitrag, Gesellschaft, Kunde, Netto }

public enum GPThemenstatus
{
    /// <summary>
    /// No member has value 1.
    /// </summary>
    KeineBeratung = 0,
    BeratungGewuenscht = 2,
    Spezialanalyse = 3
}
