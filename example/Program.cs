// Applies filter commands to a search text and loads a saved search template, as a client does.
// Usage: dotnet run --project example -- "<search text>" "<saved template>"
using Alnolin.Fib4.Shared;

if (args.Length < 2)
{
    Console.Error.WriteLine("Usage: <search text> <saved template>");
    return 2;
}

SuchfilterErgebnis filter = Suchfilter.Apply(args[0], 0b1111_1111);
Console.WriteLine($"Suchtext: {filter.Suchtext}");
Console.WriteLine($"Kategorien (VMHFBGPI, V = Bit 0): {Convert.ToString(filter.Kategorien, 2).PadLeft(8, '0')}");

try
{
    Console.WriteLine($"Suchvorlage: {Suchvorlage.Speichern(Suchvorlage.Laden(args[1]))}");
    return 0;
}
catch (FormatException e)
{
    Console.WriteLine(e.Message);
    return 1;
}
