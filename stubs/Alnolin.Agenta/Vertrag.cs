// Stand-in for the outside library Alnolin.Agenta (namespaces Alnolin.Agenta.Vertrag and
// Alnolin.Agenta.Vertragssuche), written from the calls of Alnolin.Fib4.Shared; it holds only the
// types and members that library uses.
using Alnolin.Agenta.Shared;

namespace Alnolin.Agenta.Vertrag
{
    public class VertragsDto : AgentaDto
    {
        public override EntityTypes Typ => EntityTypes.Vertrag;
        public override decimal EntitaetsId => Id;
        public decimal Id { get; set; }
        public string? Policenummer { get; set; }
        public string? Antragsnummer { get; set; }
    }

    public class ServiceauftragDto
    {
        public decimal ID { get; set; }
        public string? Grund { get; set; }
        public decimal Betreuer { get; set; }
        public DateTime Erledigungstermin { get; set; }
        public bool NurInfo { get; set; }
        public bool Rueckmail { get; set; }
        public bool MailUerberfaellig { get; set; }
        public string? Bemerkung { get; set; }
        public string? Zwischenstand { get; set; }
        public string? Erledigung { get; set; }
    }
}

namespace Alnolin.Agenta.Vertragssuche
{
    /// <summary>
    /// Criteria of a contract search, each as the text the user entered.
    /// </summary>
    public class SuchDto
    {
        public string? ANR { get; set; }
        public string? PNr { get; set; }
        public string? Status { get; set; }
        public string? KNr { get; set; }
        public string? Betreuer { get; set; }
        public string? VNr { get; set; }
        public string? V2 { get; set; }
        public string? MNr { get; set; }
        public string? GNr { get; set; }
        public string? AgenturNr { get; set; }
        public string? Sparte { get; set; }
        public string? ProdNr { get; set; }
        public string? Antragsdatum { get; set; }
        public string? Beginndatum { get; set; }
        public string? Beitrag { get; set; }
        public string? Bemerkung { get; set; }
        public string? Kennzeichen { get; set; }
    }

    public class ErgebnisDto
    {
        public decimal Beitrag { get; set; }
        public string? ZW { get; set; }
    }
}
