/*
 * Categories an application can belong to. EnergyPrograms is 0 and therefore the default value.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

[JsonStringEnum(JsonStringEnumFormat.Default)]
public enum Categories
{
    EnergyPrograms,
    Apps,
    Basic,
    Demos
}
