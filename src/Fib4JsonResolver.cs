/*
 * Adjusts the JSON type metadata from the base resolver so that Fib4 types take part in
 * polymorphic serialization. The Fib4 types themselves have polymorphism switched off. Each
 * AgentaDto base type they derive from gets them added as a derived type with a discriminator.
 */
using System.Reflection;
using System.Text.Json.Serialization.Metadata;
using Alnolin.Agenta.Kunde;
using Alnolin.Agenta.Shared;
using Alnolin.Agenta.Vertragssuche;

#nullable enable
namespace Alnolin.Fib4.Shared {
  public class Fib4JsonResolver : PolymorphicAgentaDtoResolver {

    public override JsonTypeInfo GetTypeInfo(Type type, System.Text.Json.JsonSerializerOptions options) {
      JsonTypeInfo ret = base.GetTypeInfo(type, options);
      if (type == typeof(Fib4PersonenDto)) {
        ret.PolymorphismOptions = null;
      } else if (type.IsAssignableFrom(typeof(Fib4PersonenDto)) && typeof(Alnolin.Agenta.Shared.AgentaDto).IsAssignableFrom(type)) {
        ret.PolymorphismOptions!.DerivedTypes.Add(new(typeof(Fib4PersonenDto), nameof(Fib4PersonenDto)));
      }
      if (type == typeof(Fib4FirmenDto)) {
        ret.PolymorphismOptions = null;
      } else if (type.IsAssignableFrom(typeof(Fib4FirmenDto)) && typeof(Alnolin.Agenta.Shared.AgentaDto).IsAssignableFrom(type)) {
        ret.PolymorphismOptions!.DerivedTypes.Add(new(typeof(Fib4FirmenDto), nameof(Fib4FirmenDto)));
      }
      if (type == typeof(Fib4ProduktDto)) {
        ret.PolymorphismOptions = null;
      } else if (type.IsAssignableFrom(typeof(Fib4ProduktDto)) && typeof(Alnolin.Agenta.Shared.AgentaDto).IsAssignableFrom(type)) {
        // The loop runs backwards, so RemoveAt does not shift entries that have not been checked
        // yet.
        for (int i = ret.PolymorphismOptions!.DerivedTypes.Count - 1; i >= 0; i--) {
          if (ret.PolymorphismOptions.DerivedTypes[i].DerivedType == typeof(Alnolin.Agenta.ProduktDto)) ret.PolymorphismOptions.DerivedTypes.RemoveAt(i);
        }
        // Fib4ProduktDto takes over the "ProduktDto" discriminator, so JSON with that tag is read
        // as Fib4ProduktDto.
        ret.PolymorphismOptions!.DerivedTypes.Add(new(typeof(Fib4ProduktDto), "ProduktDto"));
      }
      if (typeof(PersonenDto).IsAssignableFrom(type)) {
        foreach (JsonPropertyInfo ppi in ret.Properties) {
          if (ppi.Name.Equals(nameof(PersonenDto.Vermoegensziele), StringComparison.OrdinalIgnoreCase)) {
            // With Populate, the deserializer fills the instance that already exists instead of
            // replacing it.
            ppi.ObjectCreationHandling = System.Text.Json.Serialization.JsonObjectCreationHandling.Populate;
          }
        }
      }

      // GespraechsprotokollDto is added only to AgentaDto itself, not to any type in between.
      if (type == typeof(GespraechsprotokollDto)) {
        ret.PolymorphismOptions = null;
      } else if (type == typeof(Alnolin.Agenta.Shared.AgentaDto)) {
        ret.PolymorphismOptions!.DerivedTypes.Add(new(typeof(GespraechsprotokollDto), nameof(GespraechsprotokollDto)));
      }
      return ret;
    }
  }
}
