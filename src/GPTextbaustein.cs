/*
 * Immutable record for a named text block with its HTML content.
 */
namespace Alnolin.Fib4.Shared;

public record GPTextbaustein(decimal ID, string Name, string HTML);
