/*
 * Trial period units paired with ITrial.Number. Weeks is value 3, after Years.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

[JsonStringEnum(JsonStringEnumFormat.HyphenatedKebabCase)]
public enum Periods
{
    Days,
    Months,
    Years,
    Weeks
}
