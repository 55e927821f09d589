/*
 * Request to run one Sammelfreigabe Definition for a Mandant.
 */
namespace Alnolin.Fib4.Shared;

public class SammelfreigabeAuftrag
{
    public decimal Mandant { get; set; }
    public int Definition { get; set; }

    public bool Speichern { get; set; }
}
