/*
 * Immutable proposal record with amount, payment mode and nullable start and end.
 */
namespace Alnolin.Fib4.Shared;

public record GPVorschlag(decimal ID, string Sparte, string Gesellschaft, string VP, decimal Beitrag, string Zahlweise, DateTime? Beginn, DateTime? Ende);
