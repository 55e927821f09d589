/*
 * Extends FirmenDto with a BavDetails object and a Rabattvereine membership list, each marked with
 * a validation attribute.
 */
using System.ComponentModel.DataAnnotations;
using Alnolin.Agenta.Kunde;
using Alnolin.Agenta.Shared;

namespace Alnolin.Fib4.Shared;

public class Fib4FirmenDto : FirmenDto
{
    [ValidateChild]
    public Fib4BAvDto BavDetails { get; set; }

    [ValidateRabattvereine]
    public List<Fib4RabattvereinMitgliedschaft> Rabattvereinsmitgliedschaften { get; set; }
}
