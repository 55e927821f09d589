/*
 * Turns a Fib4SuchDto into text and back. Speichern writes "Fib4:" followed by JSON. Laden reads
 * that form back. Any other text is treated as key=value pairs separated by '&'. Known keys,
 * including several alternative spellings, go to their properties. Other keys with a non-blank
 * value go into WeitereKriterien. AntragVon and AntragBis are combined into Antragsdatum at the
 * end.
 */
using Alnolin.Agenta.Vertragssuche;
using System.Text.Json;
#nullable enable
namespace Alnolin.Fib4.Shared {
  public static class Suchvorlage {
    private const string Prefix = "Fib4:";

    public static string Speichern(Fib4SuchDto dto) {
      return Prefix + JsonSerializer.Serialize<Fib4SuchDto>(dto);
    }

    public static Fib4SuchDto Laden(string text) {
      if (text.StartsWith(Prefix, StringComparison.Ordinal)) {
        // The null-forgiving operator suppresses the warning only. The JSON text "null" would
        // still return null.
        return JsonSerializer.Deserialize<Fib4SuchDto>(text.Substring(Prefix.Length))!;
      } else {
        Fib4SuchDto ret = new Fib4SuchDto();
        string antragVon = "", antragBis = "";
        // RemoveEmptyEntries skips the empty pieces left by "&&" or a trailing '&'.
        string[] parts = text.Split('&', StringSplitOptions.RemoveEmptyEntries);
        foreach (string part in parts) {
          // Only the first '=' splits, so "Bemerkung=a=b" gives the value "a=b".
          int pos = part.IndexOf('=');
          if (pos < 0) {
            // A single piece without '=' stops the whole load.
            throw new System.FormatException("Ungültiges Suchkriterium: " + part);
          }
          string key = part.Substring(0, pos);
          string value = part.Substring(pos + 1);
          switch (key) {
            case "Antragsnummer":
              ret.ANR = value; break;
            case "Policennummer":
            // When two spellings of a key both appear, the one that comes later wins.
            case "Policenummer":
              ret.PNr = value; break;
            case "Status":
              ret.Status = value; break;
            case "KNr":
              ret.KNr = value; break;
            case "Betreuer":
              ret.Betreuer = value; break;
            case "VNr":
              ret.VNr = value; break;
            case "VNr2":
            case "V2":
              ret.V2 = value; break;
            case "MNr":
              ret.MNr = value; break;
            case "GNr":
              ret.GNr = value; break;
            case "AgenturNr":
              ret.AgenturNr = value; break;
            case "Sparte":
              ret.Sparte = value; break;
            case "ProdNr":
            case "PNr":
              ret.ProdNr = value; break;
            case "AntragVon":
              antragVon = value; break;
            case "AntragBis":
              antragBis = value; break;
            case "Antragsdatum":
              ret.Antragsdatum = value; break;
            case "Beginndatum":
              ret.Beginndatum = value; break;
            case "Beitrag":
              ret.Beitrag = value; break;
            case "Bemerkung":
              ret.Bemerkung = value; break;
            case "Kennzeichen":
              ret.Kennzeichen = value; break;
            case "VPName":
            case "VP":
            case "VersichertePerson":
              ret.VersichertePerson = value; break;
            case "Gewerbe":
              // A blank value gives null. bool.Parse accepts "true" or "false" in any case and
              // throws on anything else.
              ret.Gewerbe = string.IsNullOrWhiteSpace(value) ? null : bool.Parse(value); break;
            case "Umstellung":
              ret.Umstellung = value; break;
            case "Uebertragung":
            case "Uebertraung":
              ret.Uebertragung = value; break;

            default:
              // A key that appears again overwrites the earlier value. Blank values are dropped.
              if (!string.IsNullOrWhiteSpace(value)) ret.WeitereKriterien[key] = value;
              break;
          }
        }
        // An explicit Antragsdatum wins. Otherwise AntragVon=a with no AntragBis gives "a-".
        if (string.IsNullOrWhiteSpace(ret.Antragsdatum)) {
          if (antragVon.Length > 0 || antragBis.Length > 0) {
            ret.Antragsdatum = antragVon + "-" + antragBis;
          }
        }
        return ret;
      }
    }
  }
}
