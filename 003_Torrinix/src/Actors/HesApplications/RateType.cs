using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Specifies the types of rates that can be used for energy consumption or generation.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.HyphenatedKebabCase)]
public enum RateType
{
    /// <summary>
    /// Selects whether an IRateComponent prices drawn or fed-in energy; written as kebab-case
    /// strings.
    /// </summary>
    Consumption,
    Generation
}
