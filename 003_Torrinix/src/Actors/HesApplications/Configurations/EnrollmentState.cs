/*
 * Enrollment states, written as kebab-case strings. Pending is value 0, so an unset non-nullable
 * EnrollmentState reads as Pending.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications.Configurations;

[JsonStringEnum(JsonStringEnumFormat.HyphenatedKebabCase)]
public enum EnrollmentState
{
    Pending,
    Enrolled,
    Suspended,
    Uninstalled,
}
