/*
 * A conversation record stored as an AgentaDto. Typ returns FIB4_BER_Beratung and EntitaetsId
 * returns BeratungsID, which identifies the entity. It holds customer and staff IDs, task texts
 * and many collections, all starting empty and never null after construction. GPPersonDto is an
 * immutable record for one person in it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
#nullable enable
namespace Alnolin.Fib4.Shared {
  public class GespraechsprotokollDto : Alnolin.Agenta.Shared.AgentaDto {
    /// <summary>
    /// A static constructor runs before the first instance or static member of this class is used.
    /// The name is entered in the shared EntityNames table only from then on, and only once.
    /// </summary>
    static GespraechsprotokollDto() {
      Alnolin.Agenta.Shared.AgentaDto.EntityNames[Alnolin.Agenta.Shared.EntityTypes.FIB4_BER_Beratung] = "BER_Beratung";
    }
    public override Alnolin.Agenta.Shared.EntityTypes Typ { get { return Alnolin.Agenta.Shared.EntityTypes.FIB4_BER_Beratung; } }
    /// <summary>
    /// The int key is widened to decimal to fit the base property.
    /// </summary>
    public override decimal EntitaetsId { get { return BeratungsID; } }

    /// <summary>
    /// The Key attribute marks BeratungsID as the identifying property.
    /// </summary>
    [Key] public int BeratungsID { get; set; }
    public decimal KundenID { get; set; }
    public decimal MandantenID { get; set; }
    public decimal MitarbeiterID { get; set; }
    public string VollerName { get; set; } = "";
    public string Kundennummer { get; set; } = "";
    public bool KannAendern { get; set; }
    public string Notizen { get; set; } = "";
    public DateTime? Folgetermin { get; set; }
    public string AufgabenFDL { get; set; } = "";
    public string AufgabenKunde { get; set; } = "";
    public string AufgabenAssistenz { get; set; } = "";
    public string AufgabenSpezialist { get; set; } = "";
    public List<GPTerminDto> Termine { get; set; } = new List<GPTerminDto>();
    public List<GPPersonDto> Personen { get; set; } = new List<GPPersonDto>();
    public List<GPThemaDto> Themen { get; set; } = new List<GPThemaDto>();
    public Dictionary<decimal, GPThemenstatus> Themenstatus { get; set; } = new Dictionary<decimal, GPThemenstatus>();
    public Dictionary<decimal, string> Berater { get; set; } = new Dictionary<decimal, string>();
    public Dictionary<decimal, string> BeraterEmails { get; set; } = new Dictionary<decimal, string>();
    public Dictionary<decimal, string> Beisitzer { get; set; } = new Dictionary<decimal, string>();
    public List<string> BesondereOrte { get; set; } = new List<string>();
    public List<GPTextbaustein> Textbausteine { get; set; } = new List<GPTextbaustein>();
    public List<GPVorschlag> Vorschlaege { get; set; } = new List<GPVorschlag>();
    public List<GPKontakt> Kontakte { get; set; } = new List<GPKontakt>();
    public List<GPDokumentpaket> Dokumentpakete { get; set; } = new List<GPDokumentpaket>();
    public GPKurzanalyse Kurzanalyse { get; set; } = new GPKurzanalyse();

    public override string NeuName { get { return "Gesprächsprotokoll"; } }

    /// <summary>
    /// The marker is built from the prefix "GP", the ID and the full name.
    /// </summary>
    public override string GetKz() { return MakeKz("GP", BeratungsID, VollerName); }
    protected override Alnolin.Agenta.Shared.QuickInfo GetQuickInfo() {
      return new Alnolin.Agenta.Shared.QuickInfo("Gesprächsprotokoll", VollerName, Kundennummer);
    }
  }

  /// <summary>
  /// A positional record, so two instances are equal when all four values match.
  /// </summary>
  public record GPPersonDto(decimal ID, string Name, int? PersonArt, DateTime? Geburtsdatum);
}
