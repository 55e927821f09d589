using Alnolin.Agenta.Shared;
using System.Collections.Generic;
#nullable enable
namespace Alnolin.Fib4.Shared {
  /// <summary>
  /// Person with an extra Zusammenarbeit map.
  /// </summary>
  public class Fib4PersonenDto : PersonenDto {
    public Dictionary<long, Guid>? Zusammenarbeit { get; set; }

    public Fib4PersonenDto() {
      // Diese Daten werden von Fib4 nicht genutzt und werden von Agenta NICHT mit geschickt, daher wird hier soviel resettet
      // wie möglich um speicher zu sparen, den die gelesenen Personen verbrauchen
      Einnahmen = null;
      Ausgaben = null;
      Steuern = null;
      Wuensche = null;
      Versorgungsziele = null;
      AMVermoegen = null;
      AMImmo = null;
      AMRuhestand = null;
      EthOeko = null;
    }
  }
}
