// Stand-in for the outside library Alnolin.Agenta (namespace Alnolin.Agenta.Shared), written from the
// calls of Alnolin.Fib4.Shared; it holds only the types and members that library uses.
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace Alnolin.Agenta.Shared;

public enum EntityTypes
{
    Vertrag,
    Mitarbeiter,
    Kunde_Haushalt,
    Kunde_Firma,
    Buero,
    Gesellschaft,
    Produkt,
    Immobilie,
    Person,
    FIB4_BER_Beratung
}

public record QuickInfo(string Titel, string Name, string Nummer);

/// <summary>
/// Base of all entity DTOs: the entity kind, its id, a short label and a comparison by that label.
/// </summary>
public abstract class AgentaDto : IComparable<AgentaDto>
{
    public static Dictionary<EntityTypes, string> EntityNames { get; set; } = Enum.GetValues<EntityTypes>()
        .Where(t => t != EntityTypes.FIB4_BER_Beratung).ToDictionary(t => t, t => t.ToString());

    public abstract EntityTypes Typ { get; }
    public virtual decimal EntitaetsId => 0;
    public string Entitaet => EntityNames[Typ];
    public virtual string NeuName => Entitaet;
    public QuickInfo QuickInfo => GetQuickInfo();

    public virtual string GetKz() => MakeKz(Entitaet, EntitaetsId, "");

    protected static string MakeKz(string prefix, decimal id, string name) => $"{prefix} {id} {name}".TrimEnd();

    protected virtual QuickInfo GetQuickInfo() => new(Entitaet, GetKz(), EntitaetsId.ToString());

    public bool IsSame(AgentaDto other) => other.Typ == Typ && other.EntitaetsId == EntitaetsId;

    public int CompareTo(AgentaDto? other) => string.Compare(GetKz(), other?.GetKz(), StringComparison.CurrentCulture);
}

public class DetailDto
{
}

public class Adresse
{
    public string? Landeskennzeichen { get; set; }
    public string? Postleitzahl { get; set; }
    public string? Hausnummer { get; set; }
}

public class PersonenDto : AgentaDto
{
    public override EntityTypes Typ => EntityTypes.Person;
    public override decimal EntitaetsId => Id;
    public decimal Id { get; set; }

    public List<string> Vermoegensziele { get; set; } = [];

    public List<decimal>? Einnahmen { get; set; } = [];
    public List<decimal>? Ausgaben { get; set; } = [];
    public List<decimal>? Steuern { get; set; } = [];
    public Kunde.WuenscheDto? Wuensche { get; set; } = new();
    public List<string>? Versorgungsziele { get; set; } = [];
    public Dictionary<string, string>? AMVermoegen { get; set; } = [];
    public Dictionary<string, string>? AMImmo { get; set; } = [];
    public Dictionary<string, string>? AMRuhestand { get; set; } = [];
    public Dictionary<string, string>? EthOeko { get; set; } = [];
}

public class PersonenLookupDto
{
}

public class MitarbeiterDto : AgentaDto
{
    public override EntityTypes Typ => EntityTypes.Mitarbeiter;
    public override decimal EntitaetsId => Id;
    public decimal Id { get; set; }
    public string? Name { get; set; }
    public string? Nummer { get; set; }
}

public class BueroDto : AgentaDto
{
    public override EntityTypes Typ => EntityTypes.Buero;
    public override decimal EntitaetsId => Id;
    public decimal Id { get; set; }
    public string? Name { get; set; }
    public string? Nummer { get; set; }
}

public class GesellschaftsDto : AgentaDto
{
    public override EntityTypes Typ => EntityTypes.Gesellschaft;
    public override decimal EntitaetsId => Id;
    public decimal Id { get; set; }
    public string? Name { get; set; }
    public string? Nummer { get; set; }
}

public class ImmobilienDto : AgentaDto
{
    public override EntityTypes Typ => EntityTypes.Immobilie;
    public override decimal EntitaetsId => Id;
    public decimal Id { get; set; }
    public string? Bezeichnung { get; set; }
}

/// <summary>
/// Validates the object held by the property with all its own rules; null passes.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class ValidateChildAttribute : ValidationAttribute
{
    protected override ValidationResult? IsValid(object? value, ValidationContext context)
    {
        if (value is null) return ValidationResult.Success;
        var results = new List<ValidationResult>();
        return Validator.TryValidateObject(value, new ValidationContext(value), results, validateAllProperties: true)
            ? ValidationResult.Success
            : new ValidationResult(results[0].ErrorMessage, [context.MemberName!]);
    }
}

/// <summary>
/// Lets every AgentaDto type be read and written polymorphically: each concrete DTO type of this
/// library that is assignable to it, itself included, is listed under its class name.
/// </summary>
public class PolymorphicAgentaDtoResolver : DefaultJsonTypeInfoResolver
{
    private static readonly Type[] dtoTypes = typeof(AgentaDto).Assembly.GetTypes()
        .Where(t => typeof(AgentaDto).IsAssignableFrom(t) && !t.IsAbstract).ToArray();

    public override JsonTypeInfo GetTypeInfo(Type type, JsonSerializerOptions options)
    {
        JsonTypeInfo info = base.GetTypeInfo(type, options);
        Type[] derived = dtoTypes.Where(type.IsAssignableFrom).ToArray();
        if (typeof(AgentaDto).IsAssignableFrom(type) && derived.Length > 0)
        {
            info.PolymorphismOptions = new JsonPolymorphismOptions();
            foreach (Type t in derived)
                info.PolymorphismOptions.DerivedTypes.Add(new JsonDerivedType(t, t.Name));
        }
        return info;
    }
}
