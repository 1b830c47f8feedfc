/*
 * Billing cadences for IPrice.Payment, written as kebab-case strings. None is value 0, the
 * default.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

[JsonStringEnum(JsonStringEnumFormat.HyphenatedKebabCase)]
public enum PaymentModes
{
    None,
    Once,
    Weekly,
    Monthly,
    Yearly
}
