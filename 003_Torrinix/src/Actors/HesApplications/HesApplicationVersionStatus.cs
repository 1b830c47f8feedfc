/*
 * Version workflow statuses, written as kebab-case strings. Submitted is value 0, so an unset
 * field reads as Submitted.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

[JsonStringEnum(JsonStringEnumFormat.HyphenatedKebabCase)]
public enum HesApplicationVersionStatus
{
    Submitted,
    InReview,
    Approved,
    Deleted,
}
