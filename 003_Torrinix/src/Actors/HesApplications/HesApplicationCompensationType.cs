/*
 * Compensation kinds for an application, Earnings, Savings or Credits, implicitly numbered 0 to 2.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

[JsonStringEnum(JsonStringEnumFormat.Default)]
public enum HesApplicationCompensationType
{
    Earnings,
    Savings,
    Credits
}
