/*
 * Supported currencies, numbered by their ISO 4217 numeric codes and labelled through Description
 * attributes.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

[JsonStringEnum(JsonStringEnumFormat.Default)]
public enum CurrencyCodes
{
    [Description("USD - United States dollar")] USD = 840,
    [Description("CAD - Canadian dollar")] CAD = 124
}
