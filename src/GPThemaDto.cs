/*
 * Immutable topic record that references its balance by ID and name, with an optional Sparte.
 */
namespace Alnolin.Fib4.Shared;

public record GPThemaDto(decimal ID, string Bezeichnung, decimal BilanzID, string Bilanz, string Abkuerzung, int? Sparte);
