/*
 * Checks a customer address's postal code and house number, picking German or international rules
 * from the country code. Blank or missing fields are skipped, and each failed check yields a
 * ValidationResult tied to the field's member path. Because the method is an iterator, nothing is
 * checked until the caller enumerates the results.
 */
using Alnolin.Agenta.Shared;

using System.ComponentModel.DataAnnotations;

namespace Alnolin.Fib4.Shared;

/// <summary>
/// Plausibilitätsprüfung der Adressfelder einer Kundenadresse.
/// </summary>
public static partial class KundenAdresspruefung
{
    /// <summary>
    /// Prüft PLZ und Hausnummer der Adresse je nach Land (deutsches Schema oder
    /// international).
    /// </summary>
    /// <param name="adresse">Zu prüfende Anschrift.</param>
    /// <returns>Alle Verstöße; bei einer Adresse ohne PLZ und Hausnummer leer.</returns>
    public static IEnumerable<ValidationResult> Pruefen(Adresse adresse)
    {
        // An empty country code counts as German, so an address without a country gets the
        // five-digit and house-number checks.
        string land = adresse.Landeskennzeichen?.Trim().ToUpperInvariant() ?? "";
        string plz = adresse.Postleitzahl?.Trim() ?? "";
        string nummer = adresse.Hausnummer?.Trim() ?? "";
        bool deutsch = land is "" or "D" or "DE" or "DEU";

        if (plz.Length > 0)
        {
            bool plzOk = deutsch
                ? PlzDeutsch().IsMatch(plz)
                : PlzInternational().IsMatch(plz);
            if (!plzOk)
                yield return new ValidationResult(
                    deutsch
                        ? "Eine deutsche Postleitzahl muss aus fünf Ziffern bestehen."
                        : "Bitte eine gültige Postleitzahl eingeben.",
                    new[] { "Adresse.Postleitzahl" });
        }

        // A leading hyphen is rejected for every country, but the digit-and-letter pattern applies
        // only to German addresses.
        if (nummer.Length > 0 && (nummer.StartsWith('-') ||
            (deutsch && !HausnummerDeutsch().IsMatch(nummer))))
        {
            yield return new ValidationResult(
                "Bitte eine gültige Hausnummer eingeben (z. B. 12, 12a oder 12-14).",
                new[] { "Adresse.Hausnummer" });
        }
    }

    [System.Text.RegularExpressions.GeneratedRegex(@"^[0-9]{5}$")]
    private static partial System.Text.RegularExpressions.Regex PlzDeutsch();

    /// <summary>
    /// Accepts alphanumeric groups joined by a single space or hyphen, such as "SW1A 1AA". Double
    /// spaces or tabs fail.
    /// </summary>
    [System.Text.RegularExpressions.GeneratedRegex(
        @"^[A-Za-z0-9]+(?:[ -][A-Za-z0-9]+)*$")]
    private static partial System.Text.RegularExpressions.Regex PlzInternational();

    /// <summary>
    /// Accepts for example "12", "12a", "12 - 14" and "12a/14b", but rejects "a12" and "12ab".
    /// </summary>
    [System.Text.RegularExpressions.GeneratedRegex(
        @"^[0-9]+(?:\s*[A-Za-z])?(?:\s*[-/]\s*[0-9]+(?:\s*[A-Za-z])?)?$")]
    private static partial System.Text.RegularExpressions.Regex HausnummerDeutsch();
}
