/*
 * Holds an optional EV battery level and converts it to and from JSON and XML. Each of the three
 * constructors sets only CurrentBatteryLevel, taking it from a plain value, from a JsonElement, or
 * from an XmlElement read with a prefix and namespace manager. ToXmlAsync opens an
 * ElectricVehicleState element in the urn:ieee:std:2030.5:ns namespace, then calls
 * WriteXmlAttributesAsync before WriteXmlElementsAsync, since an XmlWriter accepts attributes only
 * before child content.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.ElectricVehicles;

/// <summary>
/// Represents the current status of the Electric Vehicle’s battery or charging system.
/// </summary>
[XmlType(TypeName = "ElectricVehicleState", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ElectricVehicleState : IElectricVehicleState
{
    /// <inheritdoc />
    public ElectricVehicleState(int? currentBatteryLevel = null)
    {
        CurrentBatteryLevel = currentBatteryLevel;
    }

    /// <summary>JSON deserialization constructor</summary>
    internal ElectricVehicleState(JsonElement json)
    {
        // The value is taken as read, and nothing here checks that it falls within 0 to 100.
        CurrentBatteryLevel = json.TryGetInt32("currentBatteryLevel");
    }

    /// <summary>XML serialization constructor</summary>
    internal ElectricVehicleState(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)

    {
        CurrentBatteryLevel = xmlElement.TryGetInt32FromElement("currentBatteryLevel", defaultPrefix, nsmgr);
    }

    #region Serialization

    public void ToJson(Utf8JsonWriter writer)
    {
        // The nullable level goes straight to the helper, so how a null is written is left to
        // SafeWriteInt32.
        writer.SafeWriteInt32("currentBatteryLevel", CurrentBatteryLevel);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "ElectricVehicleState", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // There are no attributes to write, so a completed ValueTask is returned without any
        // await.
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // This is the only child element, so a new property needs a write here and a matching read
        // in both the JSON and XML constructors.
        await writer.SafeWriteInt32ToElementAsync("currentBatteryLevel", null, null, CurrentBatteryLevel).ConfigureAwait(false);
    }

    #endregion

    #region Properties (Generated)

    /// <summary>
    /// Read-only indication of EV battery level as a percentage of max energy in battery. Scale 0 to 100.
    /// </summary>
    [JsonPropertyName("currentBatteryLevel")]
    [XmlElement("currentBatteryLevel")]
    public int? CurrentBatteryLevel { get; init; }

    #endregion
}
