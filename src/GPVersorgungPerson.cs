/*
 * Per-person provision data: incomes plus a list of goals, each with a target, a current value and
 * a contribution. The person's Budget sums all goal contributions, and each goal's gap is target
 * minus current. Both are recomputed on every read.
 */
namespace Alnolin.Fib4.Shared;

public class GPVersorgungPerson
{
    public decimal PersonID { get; set; }
    public string Name { get; set; } = "";
    public DateTime? Geburtsdatum { get; set; }
    public int? Rentenjahr { get; set; }
    public decimal Nettoeinkommen { get; set; }
    public decimal Bruttoeinkommen { get; set; }
    /// <summary>
    /// Defaults to 12, and as a decimal it can hold fractional counts.
    /// </summary>
    public decimal AnzahlGehaelter { get; set; } = 12;
    public decimal Kindergeld { get; set; }
    public decimal Unterhalt { get; set; }
    public decimal VermoegenswirksameLeistungen { get; set; }
    public List<GPVersorgungsziel> Ziele { get; set; } = [];

    public decimal Budget => Ziele.Sum(z => z.Beitrag);
}

public class GPVersorgungsziel
{
    public string Art { get; set; } = "";
    public string Name { get; set; } = "";
    public string Einheit { get; set; } = "mtl.";

    public decimal Soll { get; set; }
    public decimal Ist { get; set; }
    public decimal Beitrag { get; set; }

    public string Hinweis { get; set; } = "";
    public int Prioritaet { get; set; } = 6;
    public bool Spezialanalyse { get; set; }
    public bool Mentalitaet { get; set; }

    /// <summary>
    /// Example: Soll 1500 and Ist 900 give 600; the gap turns negative when Ist exceeds Soll.
    /// </summary>
    public decimal Luecke => Soll - Ist;
}

public class GPBetrag
{
    public string Feld { get; set; } = "";
    public string Name { get; set; } = "";
    public decimal Wert { get; set; }
}
