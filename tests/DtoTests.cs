/*
 * Checks helpers and DTOs of Alnolin.Fib4.Shared by building objects in memory, passing them
 * through library calls or System.Text.Json, and comparing the outcome with fixed values. Each
 * test builds its own objects, so no state is shared between tests. The JSON tests serialise, read
 * back and often serialise again, so the text shows which properties are written, dropped or
 * restored.
 */
using System.Text.Json;
using Alnolin.Agenta;
using Alnolin.Agenta.Shared;
using Alnolin.Agenta.Vertrag;

namespace Alnolin.Fib4.Shared.Tests;

public class DtoTests
{
    [Fact]
    public void Drucktitel_NamesProtocolContractAndOther()
    {
        // The protocol title joins the full name with the customer number in parentheses.
        Assert.Equal("Gesprächsprotokoll - Max Meier (K7)",
            Drucktitel.Bezeichnung(new GespraechsprotokollDto { VollerName = "Max Meier", Kundennummer = "K7" }));
        // With both numbers set, the policy number wins.
        Assert.Equal("Vertrag - Police P1", Drucktitel.Bezeichnung(new VertragsDto { Policenummer = "P1", Antragsnummer = "A1" }));
        // A policy number of only a space counts as missing, so the title falls back to the
        // application number.
        Assert.Equal("Vertrag - Antrag A1", Drucktitel.Bezeichnung(new VertragsDto { Policenummer = " ", Antragsnummer = "A1" }));
        // The office title uses Nummer "7", not Id 1.
        Assert.Equal("Büro - 7", Drucktitel.Bezeichnung(new BueroDto { Id = 1, Nummer = "7" }));
    }

    [Fact]
    public void Fib4JsonResolver_KeepsRuntimeTypesOfFib4Dtos()
    {
        // The list is typed as List<AgentaDto>, so System.Text.Json sees only the abstract base
        // type; without polymorphism options from the resolver, only base properties would be
        // written and the abstract type could not be read back.
        var options = new JsonSerializerOptions { TypeInfoResolver = new Fib4JsonResolver() };
        Guid dokument = Guid.NewGuid();
        List<AgentaDto> liste =
        [
            new Fib4PersonenDto { Id = 1, Vermoegensziele = ["Haus"], Zusammenarbeit = new() { [4] = dokument } },
            new Fib4FirmenDto { Id = 2, BavDetails = new() { BWS = 100 } },
            new Fib4ProduktDto { Id = 3, Sparte = "PH", Haftpflichtart = 2 },
            new GespraechsprotokollDto { BeratungsID = 4, VollerName = "Max Meier" }
        ];

        string json = JsonSerializer.Serialize(liste, options);
        List<AgentaDto> zurueck = JsonSerializer.Deserialize<List<AgentaDto>>(json, options)!;

        // "$type" is System.Text.Json's default discriminator name. The only product in the list
        // is a Fib4ProduktDto, yet the expected discriminator is "ProduktDto", and the read-back
        // item is still expected to be a Fib4ProduktDto.
        Assert.Contains("\"$type\":\"ProduktDto\"", json);
        var person = Assert.IsType<Fib4PersonenDto>(zurueck[0]);
        Assert.Equal(["Haus"], person.Vermoegensziele);
        // The int-keyed Zusammenarbeit dictionary must carry the Guid under key 4 through the
        // round trip.
        Assert.Equal(dokument, person.Zusammenarbeit![4]);
        // PersonenDto starts these nine members as empty collections or a new WuenscheDto, yet
        // none were set here and all are expected to come back null.
        Assert.All(new object?[] { person.Einnahmen, person.Ausgaben, person.Steuern, person.Wuensche, person.Versorgungsziele,
            person.AMVermoegen, person.AMImmo, person.AMRuhestand, person.EthOeko }, Assert.Null);
        Assert.Equal(100, Assert.IsType<Fib4FirmenDto>(zurueck[1]).BavDetails.BWS);
        Assert.Equal(2, Assert.IsType<Fib4ProduktDto>(zurueck[2]).Haftpflichtart);
        Assert.Equal("Max Meier", Assert.IsType<GespraechsprotokollDto>(zurueck[3]).VollerName);
    }

    [Fact]
    public void DetailSelection_TogglesAndRemoves()
    {
        // DetailDto has no members, so list comparisons here match items by reference.
        DetailDto a = new(), b = new(), c = new();
        var auswahl = new DetailSelection();
        var liste = new List<DetailDto> { a, b, c };

        // Toggle appends an item that is not selected and removes one that is, keeping selection
        // order: b, a, then a after toggling b, then a, c.
        auswahl.Toggle(b);
        auswahl.Toggle(a);
        Assert.Equal([b, a], auswahl.Items);
        auswahl.Toggle(b);
        auswahl.Toggle(c);
        Assert.Equal([a, c], auswahl.Items);

        // RemoveFrom with an item removes it from both the list and the selection; called with no
        // item, it removes every selected item (here only c) from the list and clears the
        // selection.
        auswahl.RemoveFrom(liste, a);
        Assert.Equal([b, c], liste);
        Assert.Equal([c], auswahl.Items);

        auswahl.RemoveFrom(liste);
        Assert.Equal([b], liste);
        Assert.Empty(auswahl.Items);
    }

    [Fact]
    public void Produkt_FakeCopiesBaseFake()
    {
        // The generic argument ProduktDto makes both sides serialise only the base properties, so
        // members added by Fib4ProduktDto are left out of the comparison.
        Assert.Equal(JsonSerializer.Serialize(ProduktDto.Fake), JsonSerializer.Serialize<ProduktDto>(Fib4ProduktDto.Fake));
    }

    [Fact]
    public void Gespraechsprotokoll_IdentityAndFigures()
    {
        var gp = new GespraechsprotokollDto { BeratungsID = 12, VollerName = "Max Meier", Kundennummer = "K7" };
        Assert.Equal("BER_Beratung", gp.Entitaet);
        // EntitaetsId is taken from BeratungsID, 12 here.
        Assert.Equal(12m, gp.EntitaetsId);
        Assert.Contains("Max Meier", gp.GetKz());
        // The base GetQuickInfo uses the Kz and the id. The protocol's QuickInfo instead gives the
        // plain full name and the customer number.
        Assert.Equal(new QuickInfo("Gesprächsprotokoll", "Max Meier", "K7"), gp.QuickInfo);

        var person = new GPVersorgungPerson
        {
            Nettoeinkommen = 2000, Kindergeld = 250, Unterhalt = 100, VermoegenswirksameLeistungen = 40,
            Ziele = [new() { Soll = 1500, Ist = 1000, Beitrag = 50 }, new() { Beitrag = 30 }]
        };
        var analyse = new GPKurzanalyse
        {
            Personen = [person],
            Haushaltseinnahmen = [new() { Wert = 10 }],
            Ausgaben = [new() { Wert = 2500 }],
            Vermoegen = [new() { Wert = 5000 }],
            Verbindlichkeiten = [new() { Wert = 7000 }]
        };
        // The expected 2400 equals the person's four amounts plus the household entry: 2000 + 250
        // + 100 + 40 + 10.
        Assert.Equal(2400, analyse.Einnahmensumme);
        Assert.Equal(2500, analyse.Ausgabensumme);
        // Liquiditaet is income minus expenses: 2400 − 2500 = −100.
        Assert.Equal(-100, analyse.Liquiditaet);
        // Nettovermoegen is assets minus liabilities: 5000 − 7000 = −2000.
        Assert.Equal(-2000, analyse.Nettovermoegen);
        // Budget is the sum of the goals' contributions: 50 + 30 = 80.
        Assert.Equal(80, person.Budget);
        // The gap is Soll minus Ist: 1500 − 1000 = 500.
        Assert.Equal(500, person.Ziele[0].Luecke);
    }

    [Fact]
    public void Abrechnung_RunAndResultTravelAsJson()
    {
        var lauf = new AbrechnungsLauf
        {
            Sammelfreigabe = new() { Mandant = 3, Definition = 2 },
            Auftraege = [new() { Mandant = 3, Nummer = 17, Aktion = AbrechnungsAktion.Abrechnen, Datum = new(2024, 5, 31), CSV = true }]
        };
        var ergebnis = new AbrechnungsErgebnis
        {
            ID = Guid.NewGuid(),
            Ergebnisse = [new() { Name = "Mandant 3", Fehler = 1, ProtokollXML = "<p/>", Dokumente = [new() { Dateiname = "a.pdf", Daten = [1, 2, 3] }] }]
        };

        string laufJson = JsonSerializer.Serialize(lauf);
        AbrechnungsLauf laufZurueck = JsonSerializer.Deserialize<AbrechnungsLauf>(laufJson)!;
        string json = JsonSerializer.Serialize(ergebnis);
        AbrechnungsErgebnis zurueck = JsonSerializer.Deserialize<AbrechnungsErgebnis>(json)!;

        Assert.Equal(lauf.ID, laufZurueck.ID);
        Assert.Equal(17, Assert.Single(laufZurueck.Auftraege).Nummer);
        // Reserialising the read copy must give identical JSON, so every written property of the
        // run and its orders is read back.
        Assert.Equal(laufJson, JsonSerializer.Serialize(laufZurueck));
        // ProtokollXML is given a value but must be absent from the JSON and null after reading,
        // so it is never written.
        Assert.DoesNotContain("ProtokollXML", json);
        // System.Text.Json writes a byte array as Base64: bytes 1, 2, 3 become "AQID".
        Assert.Contains("\"Daten\":\"AQID\"", json);
        Assert.Null(zurueck.Ergebnisse[0].ProtokollXML);
        Assert.Equal(json, JsonSerializer.Serialize(zurueck));
    }
}
