/*
 * HES access states, read nullable from "hesState" in DER-Flexibility configuration and written as
 * kebab-case strings.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications.Configurations;

[JsonStringEnum(JsonStringEnumFormat.HyphenatedKebabCase)]
public enum HesAccessStates
{
    Pending,
    AccessDenied,
    AccessGranted,
    Uninstalled
}
