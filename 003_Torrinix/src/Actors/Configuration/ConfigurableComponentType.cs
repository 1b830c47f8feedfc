using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Configuration;

/// <summary>
/// Declares the known types of configurable components.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.Integer)]
public enum ConfigurableComponentType
{
    /// <summary>
    /// Serialized as integers, so appending new members at the end keeps stored values valid;
    /// reordering or inserting renumbers them.
    /// </summary>
    ATS,
    Selmelix,
    ESS,
    EV,
    HEM,
    Home,
    Optimizer,
    PV,
    Site,
    Tariff,
    Transformer,
    UPS,

    /// <summary>
    /// Support Company
    /// </summary>
    SupportCompany
}
