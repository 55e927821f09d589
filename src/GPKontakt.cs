/*
 * Immutable record tying one contact entry, given by kind and value, to a person.
 */
namespace Alnolin.Fib4.Shared;

public record GPKontakt(decimal PersonID, string Name, string Art, string Wert);
