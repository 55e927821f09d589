/*
 * Mutable wish entry whose type and priority are plain integers that default to zero.
 */
namespace Alnolin.Fib4.Shared;

public class GPWunsch
{
    public decimal ArtID { get; set; }
    public string Name { get; set; } = "";
    public string Beschreibung { get; set; } = "";
    public int Typ { get; set; }
    public int Prioritaet { get; set; }
}
