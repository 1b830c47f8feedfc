/*
 * Run state of an application. Implicit values put Unknown at zero, which makes it the enum's
 * default.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

[JsonStringEnum(JsonStringEnumFormat.Default)]
public enum ApplicationExecutionStatus
{
    Unknown,
    Running,
    Offline
}
