/*
 * Bundles Auftraege and an optional Sammelfreigabe under a fresh Guid per instance.
 */
namespace Alnolin.Fib4.Shared;

public class AbrechnungsLauf
{
    public Guid ID { get; set; } = Guid.NewGuid();
    public SammelfreigabeAuftrag? Sammelfreigabe { get; set; }
    public List<AbrechnungsAuftrag> Auftraege { get; set; } = [];
}
