/*
 * Maps single-bit document-type flags to names and tests whether a combined mask contains a given
 * type.
 */
namespace Alnolin.Fib4.Shared;

public static class ZusammenarbeitDokumentarten
{
    public static bool Matches(long maske, long dokumenttyp)
    {
        // This is true only when every bit of dokumenttyp is set in maske. For example, maske 5
        // matches 1 and 4 but not 2, and dokumenttyp 0 always matches.
        return (maske & dokumenttyp) == dokumenttyp;
    }

    /// <summary>
    /// Each key is a distinct power of two from 1 to 67108864, so a mask can hold any combination.
    /// </summary>
    public static IReadOnlyDictionary<long, string> Namen { get; } = new Dictionary<long, string> {
        [1] = "Personalausweis",
        [2] = "Datenschutzerklaerung",
        [4] = "Maklervollmacht",
        [8] = "QuittierteErstinformation",
        [16] = "Renteninfo",
        [32] = "Analyseunterlagen",
        [64] = "Eheurkunde",
        [128] = "Ehevertrag",
        [256] = "Fuehrerschein",
        [512] = "Maklervertrag",
        [1024] = "Umschluesselungsvollmacht",
        [2048] = "KuendigungsUndAenderungsvollmacht",
        [4096] = "Auskunftsvollmacht",
        [8192] = "Abschlussvollmacht",
        [16384] = "Abtretungserklaerung",
        [32768] = "Betreuungsvereinbarung",
        [65536] = "Willkommensschreiben",
        [131072] = "Geburtsurkunde",
        [262144] = "RahmenverFinanzanlagenvermittlung",
        [524288] = "Vorsorgevollmacht",
        [1048576] = "Patientenverfügung",
        [2097152] = "Satzung",
        [4194304] = "Handelsregister",
        [8388608] = "Organigramm",
        [16777216] = "Regulierungsbogen",
        [33554432] = "Versorgungsordnung",
        [67108864] = "Spezialanalyse"
    };
}
