/*
 * DetailSelection tracks picked DetailDto items and removes them from caller lists; Drucktitel
 * builds a print label for an AgentaDto, with fixed formats for two types and otherwise a
 * JSON-based fallback reading Bezeichnung or Name and Nummer.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Alnolin.Agenta.Shared;

namespace Alnolin.Fib4.Shared;

public class DetailSelection
{
    private readonly List<DetailDto> selected = [];
    public IReadOnlyList<DetailDto> Items => selected;

    /// <summary>
    /// Matches with ==, so what counts as the same item follows DetailDto's equality operator.
    /// </summary>
    public bool Contains(DetailDto detail) => selected.Any(d => d == detail);

    /// <summary>
    /// Removes the first match if present, otherwise appends.
    /// </summary>
    public void Toggle(DetailDto detail)
    {
        int index = selected.FindIndex(d => d == detail);

        if (index >= 0)
            selected.RemoveAt(index);
        else
            selected.Add(detail);
    }

    public void RemoveFrom<T>(List<T> details, DetailDto detail) where T : DetailDto
    {
        details.RemoveAll(d => d == detail);
        selected.RemoveAll(d => d == detail);
    }

    public void RemoveFrom<T>(List<T> details) where T : DetailDto
    {
        // Removes every currently selected item from the given list, then empties the selection.
        details.RemoveAll(d => Contains(d));
        selected.Clear();
    }
}

public record Druckauftrag(string Bezeichnung, string Json);

public static class Drucktitel
{
    public static string Bezeichnung(AgentaDto dto)
    {
        if (dto is GespraechsprotokollDto gp)
            return $"Gesprächsprotokoll - {gp.VollerName} ({gp.Kundennummer})";

        if (dto is Alnolin.Agenta.Vertrag.VertragsDto vdto)
            return !string.IsNullOrWhiteSpace(vdto.Policenummer)
                ? $"Vertrag - Police {vdto.Policenummer}"
                : $"Vertrag - Antrag {vdto.Antragsnummer}";

        // Serializes with the runtime type so properties of derived types appear; the JsonDocument
        // is disposed when the method returns.
        string serializedDto = JsonSerializer.Serialize(dto, dto.GetType(), new JsonSerializerOptions { TypeInfoResolver = new Fib4JsonResolver() });
        using JsonDocument data = JsonDocument.Parse(serializedDto);

        string read(string property)
        {
            if (!data.RootElement.TryGetProperty(property, out var element) || element.ValueKind == JsonValueKind.Null)
                return "";

            return element.ToString();
        }

        string name = read("Bezeichnung");

        if (name == "")
            name = read("Name");

        string id = read("Nummer");
        string entitaet = dto.Entitaet.Replace("Buero", "Büro", StringComparison.OrdinalIgnoreCase);

        // Empty parts are dropped, e.g. Entitaet "Buero", no name and Nummer 7 give "Büro - 7".
        return string.Join(" - ", new[] { entitaet, name, id }.Where(s => s != ""));
    }
}
