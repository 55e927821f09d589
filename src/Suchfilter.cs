using System.Text.RegularExpressions;

namespace Alnolin.Fib4.Shared
{
	/// <summary>Die Klasse analysiert eine Texteingabe nach Filter-Befehlen und liefert bereinigten Text und die geänderte Filter-Einstellung.</summary>
	public static class Suchfilter
	{
		/// <summary>Wendet Filter-Befehl(e) an und gibt den bereinigten Suchtext und die neue Filter-Einstellung zurück.</summary>
		public static SuchfilterErgebnis Apply(string suchtext, int kategorien)
		{
			foreach (Match m in befehle.Matches(suchtext))
			{
				int kategorie = 1 << "VMHFBGPI".IndexOf(char.ToUpperInvariant(m.Groups[1].Value[0]));
				// Struktur der Groups = [0]=glob.Treffer [1]=letzter Buchstabe [2]=letzter +/-
				kategorien = m.Groups[2].Value == "+" ? (kategorien | kategorie) : (kategorien & ~kategorie);
			}
			// Commands apply in input order, so "V+ V-" leaves V cleared; they are then removed
			// and the remaining text trimmed.
			return new(befehle.Replace(suchtext, string.Empty).Trim(), kategorien);
		}

		/// <summary>
		/// A command is a single letter plus + or -, standing alone between whitespace or at the
		/// text end, so "V+x" or "aV+" are left as search text.
		/// </summary>
		private static readonly Regex befehle = new(pattern: "(?<!\\S)([VMHFBGPI])([+-])(?=\\s|\\z)"
				, RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
	}

	/// <summary>Datenklasse zur Rückgabe von Apply.</summary>
	public record SuchfilterErgebnis(string Suchtext, int Kategorien);
}
