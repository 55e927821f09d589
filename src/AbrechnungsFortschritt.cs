/*
 * Progress state of a run, matched by its Guid, showing Aktuell out of Gesamt.
 */
namespace Alnolin.Fib4.Shared;

public class AbrechnungsFortschritt
{
    public Guid ID { get; set; }
    public string Phase { get; set; } = "";
    public int Aktuell { get; set; }
    public int Gesamt { get; set; }
    public bool Beendet { get; set; }
}
