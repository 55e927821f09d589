/*
 * Checks the search side of Alnolin.Fib4.Shared: a result container that files entities into lists
 * by type, filter commands inside a search text, saved search templates in the current and an
 * older format, and the yearly premium. Each test works on its own objects and compares them with
 * fixed expected values.
 */
using Alnolin.Agenta.Kunde;
using Alnolin.Agenta.Shared;
using Alnolin.Agenta.Vertrag;

namespace Alnolin.Fib4.Shared.Tests;

public class SucheTests
{
    [Fact]
    public void Suchergebnis_FilesByType_SortsAndUpdates()
    {
        var vertrag = new VertragsDto { Id = 1 };
        var firma = new FirmenDto { Id = 3 };
        var buero9 = new BueroDto { Id = 9 };
        var buero4 = new BueroDto { Id = 4 };
        var ergebnis = new Suchergebnis();

        // The seven items give a count of 6: the contract, two customers, two offices and the
        // product fill the lists, so the protocol is not counted.
        ergebnis.AddRange(new AgentaDto[] { vertrag, new HaushaltsDto { Id = 2 }, buero9 },
            new AgentaDto[] { firma, buero4, new Fib4ProduktDto { Id = 5 }, new GespraechsprotokollDto() });

        Assert.Equal(6, ergebnis.Count);
        Assert.Equal([vertrag], ergebnis.Vertraege);
        Assert.Equal(2, ergebnis.Kunden.Count);
        Assert.Single(ergebnis.Produkte);
        Assert.Equal([firma], ergebnis[EntityTypes.Kunde_Firma]);
        // Assert.Throws needs exactly Exception, so a type without its own list raises a plain
        // Exception.
        Assert.Throws<Exception>(() => ergebnis[EntityTypes.Person]);
        Assert.Equal(6, ergebnis.All.Count);

        // Sort orders each list by its Kz text, putting office 4 before office 9.
        ergebnis.Sort();
        Assert.Equal([buero4, buero9], ergebnis.Bueros);

        var neu = new BueroDto { Id = 9, Name = "Neu" };
        // Update puts the object with the same type and id in the old position. The protocol
        // update passes without error, while a person, which has no list, throws.
        ergebnis.Update(neu);
        ergebnis.Update(new GespraechsprotokollDto());
        Assert.Equal([buero4, neu], ergebnis.Bueros);
        Assert.Throws<Exception>(() => ergebnis.Update(new PersonenDto()));
    }

    /// <summary>
    /// Commands are standalone words applied left to right to the prior bits, with V as bit 0 and M
    /// as bit 1. "Meier V- M+" on 0b01 clears V and sets M, giving 0b10 and the text "Meier"; "V+
    /// V-" ends at 0; "V+x" is no command and stays as text.
    /// </summary>
    [Theory]
    [InlineData("Meier V- M+", 0b01, "Meier", 0b10)]
    [InlineData("V+ V-", 0, "", 0)]
    [InlineData("V+x", 0, "V+x", 0)]
    public void Suchfilter_AppliesStandaloneCommandsInOrder(string text, int vorher, string suchtext, int kategorien)
    {
        Assert.Equal(new SuchfilterErgebnis(suchtext, kategorien), Suchfilter.Apply(text, vorher));
    }

    [Fact]
    public void Suchvorlage_SavedTemplateLoadsBack()
    {
        var dto = new Fib4SuchDto { ANR = "123", Sparte = "KV", Gewerbe = true, WeitereKriterien = { ["Ort"] = "Berlin" } };

        // Saving and loading must keep plain fields, the Gewerbe flag and the WeitereKriterien
        // dictionary.
        Fib4SuchDto geladen = Suchvorlage.Laden(Suchvorlage.Speichern(dto));

        Assert.Equal("123", geladen.ANR);
        Assert.Equal("KV", geladen.Sparte);
        Assert.True(geladen.Gewerbe);
        Assert.Equal("Berlin", geladen.WeitereKriterien["Ort"]);
    }

    [Fact]
    public void Suchvorlage_LoadsOlderKeyValueList()
    {
        // Older keys map to new properties: Policennummer to PNr, VP to VersichertePerson and
        // Uebertraung to Uebertragung. The empty pair between && is skipped, AntragVon and
        // AntragBis join as "von-bis" in Antragsdatum, the unknown key Ort lands in
        // WeitereKriterien, and Leer with a blank value is dropped.
        Fib4SuchDto geladen = Suchvorlage.Laden(
            "Policennummer=P1&VP=Max&Uebertraung=ja&&AntragVon=01.01.2020&AntragBis=31.12.2020&Ort=Berlin&Leer= ");

        Assert.Equal("P1", geladen.PNr);
        Assert.Equal("Max", geladen.VersichertePerson);
        Assert.Equal("ja", geladen.Uebertragung);
        Assert.Equal("01.01.2020-31.12.2020", geladen.Antragsdatum);
        Assert.Equal(new Dictionary<string, string> { ["Ort"] = "Berlin" }, geladen.WeitereKriterien);
        // A list whose second entry repeats the key without "=" must be refused with
        // FormatException.
        Assert.Throws<FormatException>(() => Suchvorlage.Laden("Antragsnummer=1&Antragsnummer"));
    }

    [Theory]
    [InlineData("m", 600)]
    [InlineData("x", 0)]
    public void Jahresbeitrag_MultipliesByPaymentsPerYear(string zahlweise, decimal jahresbeitrag)
    {
        // "m" means 12 payments, so 50 × 12 = 600; an unknown code such as "x" gives 0 instead of
        // an error.
        Assert.Equal(jahresbeitrag, ExplorerAuswertung.Jahresbeitrag(new Fib4SuchErgebnisDto { Beitrag = 50, ZW = zahlweise }));
    }
}
