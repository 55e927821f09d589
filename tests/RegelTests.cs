/*
 * Checks the validation rules and conversions of the Fib4 DTOs. Most tests hand an object to
 * Pruefe, which runs the DataAnnotations Validator and returns every failure, then compare the
 * failing member names or messages with the expected ones. The other tests call a library checker,
 * a conversion, a bit-mask test or a Validate method that throws, and compare its outcome.
 */
using System.ComponentModel.DataAnnotations;
using Alnolin.Agenta.Kunde;
using Alnolin.Agenta.Shared;
using Alnolin.Agenta.Vertrag;

namespace Alnolin.Fib4.Shared.Tests;

public class RegelTests
{
    /// <summary>
    /// validateAllProperties true makes the Validator check every attribute, such as Range, not
    /// only Required. The returned bool is ignored, so an empty list means valid.
    /// </summary>
    private static List<ValidationResult> Pruefe(object dto)
    {
        var ergebnisse = new List<ValidationResult>();
        Validator.TryValidateObject(dto, new ValidationContext(dto), ergebnisse, validateAllProperties: true);
        return ergebnisse;
    }

    /// <summary>
    /// The rows expect 1200.5 to fail while 1200.0 passes, so BWS takes no fractional part. VLHoehe
    /// must allow two decimals but not three, and Finanzierung 4 is out of range while 1 is
    /// accepted.
    /// </summary>
    [Theory]
    [InlineData(4, null, null, "Finanzierung")]
    [InlineData(null, 1200.5, null, "BWS")]
    [InlineData(null, null, 12.345, "VLHoehe")]
    [InlineData(1, 1200.0, 12.34, null)]
    public void BAv_ValidatesRangeAndDecimals(int? finanzierung, double? bws, double? vlHoehe, string? feld)
    {
        var ergebnisse = Pruefe(new Fib4BAvDto { Finanzierung = finanzierung, BWS = (decimal?)bws, VLHoehe = (decimal?)vlHoehe });

        // Member names are compared as a whole sequence, so naming one field also means no other
        // field fails.
        Assert.Equal(feld is null ? [] : [feld], ergebnisse.SelectMany(e => e.MemberNames));
    }

    [Fact]
    public void BAv_SetsClearsAndReadsDurchfuehrungswege()
    {
        var bav = new Fib4BAvDto();
        Assert.False(bav.HatDurchfuehrungsweg(Fib4BAvDto.Wege.Zusage));

        bav.SetDurchfuehrungsweg(Fib4BAvDto.Wege._363, true);
        bav.SetDurchfuehrungsweg(Fib4BAvDto.Wege.Zusage, true);
        // Setting both ways gives 9 and clearing _363 leaves 8, so _363 is bit 1 and Zusage is bit
        // 8 of Durchfuehrungswege.
        Assert.Equal(9, bav.Durchfuehrungswege);
        bav.SetDurchfuehrungsweg(Fib4BAvDto.Wege._363, false);

        Assert.Equal(8, bav.Durchfuehrungswege);
        Assert.True(bav.HatDurchfuehrungsweg(Fib4BAvDto.Wege.Zusage));
        Assert.False(bav.HatDurchfuehrungsweg(Fib4BAvDto.Wege._363));
    }

    [Fact]
    public void Firma_ValidatesBavDetailsAndMemberships()
    {
        // SingleOrDefault throws on two or more results, so each case must produce at most one
        // failure.
        string? Fehler(Fib4FirmenDto firma) => Pruefe(firma).SingleOrDefault()?.ErrorMessage;
        var gut = new Fib4RabattvereinMitgliedschaft { Id = 0, RabattvereinId = 5 };

        // A bad Finanzierung inside the nested BavDetails is reported on the firm itself with the
        // nested message.
        Assert.Equal("Bitte eine vorhandene Finanzierungsform auswählen.", Fehler(new() { BavDetails = new() { Finanzierung = 5 } }));
        // Memberships are numbered from 1 in the message: the second entry, with RabattvereinId 0,
        // gives "Mitgliedschaft 2", while the first entry passes with Id 0.
        Assert.Equal("Mitgliedschaft 2: Bitte einen vorhandenen Rabattverein auswählen.",
            Fehler(new() { Rabattvereinsmitgliedschaften = [gut, new() { Id = 1, RabattvereinId = 0 }] }));
        // A null entry in the list yields a validation message rather than an exception.
        Assert.Equal("Bitte eine gültige Mitgliedschaft eingeben.", Fehler(new() { Rabattvereinsmitgliedschaften = [null!] }));
        Assert.Null(Fehler(new() { BavDetails = new() { Finanzierung = 1 }, Rabattvereinsmitgliedschaften = [gut] }));
    }

    [Theory]
    [InlineData("PH", null, false)]
    [InlineData("PH", 1, true)]
    [InlineData("KV", null, true)]
    public void Produkt_PHNeedsHaftpflichtart(string sparte, int? haftpflichtart, bool gueltig)
    {
        // Only Sparte PH requires Haftpflichtart; KV passes without it.
        Assert.Equal(gueltig, Pruefe(new Fib4ProduktDto { Sparte = sparte, Haftpflichtart = haftpflichtart }).Count == 0);
    }

    /// <summary>
    /// felder is the comma-joined list of failing member names, empty when the address passes. A
    /// missing country or a lowercase "de" makes the four-digit postcode "1234" fail. "GB" accepts
    /// "SW1A 1AA", "-3" is refused as a house number, and "12a / 14b" is accepted.
    /// </summary>
    [Theory]
    [InlineData(null, "1234", null, "Adresse.Postleitzahl")]
    [InlineData("de", "1234", null, "Adresse.Postleitzahl")]
    [InlineData("GB", "SW1A 1AA", null, "")]
    [InlineData("GB", null, "-3", "Adresse.Hausnummer")]
    [InlineData("DE", "12345", "12a / 14b", "")]
    [InlineData(null, null, null, "")]
    public void Adresse_ChecksPlzAndHausnummer(string? land, string? plz, string? nummer, string felder)
    {
        var adresse = new Adresse { Landeskennzeichen = land, Postleitzahl = plz, Hausnummer = nummer };

        // Pruefen returns its results directly, without going through the Validator.
        Assert.Equal(felder, string.Join(",", KundenAdresspruefung.Pruefen(adresse).SelectMany(e => e.MemberNames)));
    }

    [Fact]
    public void Planung_WuenscheErfasstOnceAnyValueSet()
    {
        // A new WuenscheDto, with all priorities at 6 and all amounts at 0, counts as not entered;
        // setting a single priority to 1 is enough to count.
        Assert.False(KundenPlanung.WuenscheErfasst(new WuenscheDto()));
        Assert.True(KundenPlanung.WuenscheErfasst(new WuenscheDto { PrioNachfolge = 1 }));
    }

    [Fact]
    public void Serviceauftrag_ChangeComesFromAndGoesToDto()
    {
        var dto = new ServiceauftragDto { ID = 5, Betreuer = 8, Bemerkung = "Rückruf", NurInfo = true };
        var ziel = new ServiceauftragDto { ID = 99, Grund = "alt" };

        ServiceauftragAenderung aenderung = ServiceauftragAenderung.FromDto(dto);
        aenderung.ApplyToDto(ziel);

        // The DTO's null texts Grund, Zwischenstand and Erledigung become empty strings in the
        // change.
        Assert.Equal(("", "", ""), (aenderung.Grund, aenderung.Zwischenstand, aenderung.Erledigung));
        // ApplyToDto keeps the target's ID 99 but overwrites Grund "alt" with the empty string and
        // copies Betreuer, Bemerkung and NurInfo.
        Assert.Equal(99, ziel.ID);
        Assert.Equal(("", 8m, "Rückruf", true), (ziel.Grund, ziel.Betreuer, ziel.Bemerkung, ziel.NurInfo));
    }

    [Fact]
    public void Sammelaenderung_RefusesBadRequests()
    {
        // Validate throws ArgumentException on a bad request; the helper turns that into its
        // message, or null when nothing is thrown.
        string? Fehler(VertragsSammelaenderung a)
        {
            try { a.Validate(); return null; }
            catch (ArgumentException e) { return e.Message; }
        }

        Assert.Equal("Bitte zwischen 1 und 2500 Verträge auswählen.", Fehler(new() { Status = "aktiv" }));
        // A fractional id such as 12.5 makes the selection invalid with the same message as a
        // missing list.
        Assert.Equal("Bitte zwischen 1 und 2500 Verträge auswählen.", Fehler(new() { VertragsIDs = [1, 12.5m], Status = "aktiv" }));
        // A status of only a space does not count as a change.
        Assert.Equal("Bitte mindestens eine Änderung wählen.", Fehler(new() { VertragsIDs = [1], Status = " " }));
        // A date and the delete flag for the same Wiedervorlage contradict each other.
        Assert.Equal("Für die Wiedervorlage bitte entweder ein Datum wählen oder das Datum löschen.",
            Fehler(new() { VertragsIDs = [1], Wiedervorlage = new(2025, 1, 1), WiedervorlageLoeschen = true }));
        // 1700 lies before the lower bound named in the message.
        Assert.Equal("Das Datum muss ab dem 01.01.1753 liegen.", Fehler(new() { VertragsIDs = [1], Endedatum = new(1700, 1, 1) }));
        Assert.Null(Fehler(new() { VertragsIDs = [1, 2], Status = "storniert", Wiedervorlage = new(2025, 1, 1) }));
    }

    [Theory]
    [InlineData(5, 1, true)]
    [InlineData(5, 2, false)]
    [InlineData(5, 0, true)]
    public void Dokumentarten_MatchWhenAllBitsInMask(long maske, long dokumenttyp, bool passt)
    {
        // A document type matches when all its bits lie in the mask. 5 is 101 in binary, so 1
        // matches and 2 (010) does not; 0 has no bits and always matches.
        Assert.Equal(passt, ZusammenarbeitDokumentarten.Matches(maske, dokumenttyp));
    }

    [Fact]
    public void Exceptions_CarryMessageAndResponse()
    {
        var antwort = new ErrorResponse("Fehlertyp", "intern", "Stack");
        var api = new ApiException("Server nicht erreichbar", antwort);

        // The message names both the Sparte and the contract id.
        Assert.Equal("Spartendaten der Sparte KV zu VertragsId 42 wurden nicht gefunden.", new SparteNotFoundException("KV", 42).Message);
        Assert.Equal("Server nicht erreichbar", api.Message);
        // errorResponse holds the very object passed in.
        Assert.Same(antwort, api.errorResponse);
    }
}
