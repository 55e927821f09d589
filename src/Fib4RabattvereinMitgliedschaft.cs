using System.ComponentModel.DataAnnotations;

#nullable enable
namespace Alnolin.Fib4.Shared {

  // Diese Klasse soll im Vertrag verwendet werden, wenn es um die Rabattvereinsmitgliedschaft geht.
  // Sie setzt auf Rabattverein Id und Mitgliedschafts-Id.

  public class Fib4RabattvereinMitgliedschaft :IValidatableObject {
    /// <summary>
    /// Zero is allowed here, unlike RabattvereinId, which must be positive.
    /// </summary>
    public Decimal Id { get; set; }
    public Decimal RabattvereinId { get;set; }
    public IEnumerable<ValidationResult> Validate(ValidationContext context) {
      // Both ids must be whole numbers below 10^18, e.g. 5.5 or -1 are rejected.
      if (Id < 0 || Id > 999_999_999_999_999_999 || Decimal.Truncate(Id) != Id) {
        yield return new ValidationResult("Bitte eine gültige Mitgliedschaft auswählen.", new[] { nameof(Id) });
      }
      if (RabattvereinId <= 0 || RabattvereinId > 999_999_999_999_999_999 || Decimal.Truncate(RabattvereinId) != RabattvereinId) {
        yield return new ValidationResult("Bitte einen vorhandenen Rabattverein auswählen.", new[] { nameof(RabattvereinId) });
      }
    }
  }

  [AttributeUsage(AttributeTargets.Property)]
  public sealed class ValidateRabattvereineAttribute : ValidationAttribute {
    /// <summary>
    /// Validates each membership in the list and stops at the first failing one.
    /// </summary>
    protected override ValidationResult? IsValid(object? value, ValidationContext context) {
      if (value is null) { return ValidationResult.Success; }
      // Cast to the specific type expected for the property
      IEnumerable<Fib4RabattvereinMitgliedschaft> mitgliedschaften = (IEnumerable<Fib4RabattvereinMitgliedschaft>)value;
      int i = 0;
      foreach (var item in mitgliedschaften) {
        // The counter is 1-based, so messages read "Mitgliedschaft 1", "Mitgliedschaft 2" and so
        // on.
        i++;
        // Prüfen, ob der Eintrag überhaupt da ist
        if (item is null) {
          return new ValidationResult("Bitte eine gültige Mitgliedschaft eingeben.",new[]{"Rabattvereinsmitgliedschaften"});
        }

        var results = new List<ValidationResult>();
        // Runs attribute checks and Validate on the item; only the first message is reported.
        bool isValid = Validator.TryValidateObject(item, new ValidationContext(item), results, validateAllProperties: true);

        // Wenn das innere Objekt nicht valide ist, den Fehler zurückgeben
        if (!isValid) {
          return new ValidationResult($"Mitgliedschaft {i}: {results[0].ErrorMessage}",new[]{ "Rabattvereinsmitgliedschaften" });
        }
      }
      return ValidationResult.Success;
    }
  }
}
