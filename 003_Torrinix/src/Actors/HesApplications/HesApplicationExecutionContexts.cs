/*
 * Execution contexts, written as kebab-case strings. CloudAndDevice is its own value, not a
 * combination of flags.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

[JsonStringEnum(JsonStringEnumFormat.HyphenatedKebabCase)]
public enum HesApplicationExecutionContexts
{
    /// <summary>
    /// Device is value 0, so an unset non-nullable field reads as Device, not None.
    /// </summary>
    Device,
    Cloud,
    CloudAndDevice,
    None
}
