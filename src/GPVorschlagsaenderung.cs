namespace Alnolin.Fib4.Shared;

/// <summary>
/// Parameter zur Änderung des Status eines Versicherungsvorschlags.
/// </summary>
/// <param name="VertragsID">ID des Versicherungsvorschlags.</param>
/// <param name="Status">Neuer Status des Versicherungsvorschlags.</param>
public record GPVorschlagsaenderung(decimal VertragsID, string Status);
