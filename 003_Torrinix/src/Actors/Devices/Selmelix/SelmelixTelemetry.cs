using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Text.Json;
using System.Xml.Serialization;
namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Selmelix Telemetry Data
/// </summary>
[XmlType("TelemetryData", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record TelemetryData : ITelemetryData
{
    /// <summary>
    /// Selmelix Telemetry data
    /// </summary>
    /// <param name="selmelix">Telemetry Data</param>
    /// <param name="status">Device status</param>
    /// <param name="automaticTransferSwitch">ATS/ESTIA Telemetry Data</param>
    /// <param name="homeEnergyMonitor">HEM data</param>
    /// <param name="homeLoadMonitor">HLM data</param>
    public TelemetryData(ISelmelixTelemetry selmelix, DeviceStatus status, IAutomaticTransferSwitch? automaticTransferSwitch = default, IHomeEnergyMonitor? homeEnergyMonitor = default, IHomeLoadMonitor? homeLoadMonitor = default)
    {
        AutomaticTransferSwitch = automaticTransferSwitch;
        Selmelix = selmelix;
        HomeEnergyMonitor = homeEnergyMonitor;
        HomeLoadMonitor = homeLoadMonitor;
        Status = status;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal TelemetryData(JsonElement json)
    {
        // The JSON keys must match the names written in ToJson and the XmlElement attributes:
        // "ats", "selmelix", "hem", "home", "s". Renaming one side alone breaks round-tripping.
        AutomaticTransferSwitch = json.TryGetAutomaticTransferSwitch("ats");
        // Selmelix and Status go through the Get readers and the other three through TryGet, so only
        // the transfer switch, energy monitor and load monitor are optional. This matches the
        // nullable property types.
        Selmelix = json.GetSelmelixTelemetry("selmelix");
        HomeEnergyMonitor = json.TryGetHomeEnergyMonitor("hem");
        // The load monitor is stored under "home", not an abbreviation of its type name.
        HomeLoadMonitor = json.TryGetHomeLoadMonitor("home");
        Status = json.GetDeviceStatus("s");
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal TelemetryData(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Every child is read with the defaultPrefix argument, so these names
        // are resolved through nsmgr in the namespace bound to that prefix.
        AutomaticTransferSwitch = xmlElement.TryGetAutomaticTransferSwitchFromElement("ats", defaultPrefix, nsmgr);
        Selmelix = xmlElement.GetSelmelixTelemetryFromElement("selmelix", defaultPrefix, nsmgr);
        HomeEnergyMonitor = xmlElement.TryGetHomeEnergyMonitorFromElement("hem", defaultPrefix, nsmgr);
        HomeLoadMonitor = xmlElement.TryGetHomeLoadMonitorFromElement("home", defaultPrefix, nsmgr);
        Status = xmlElement.GetDeviceStatusFromElement("s", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void ToJson(Utf8JsonWriter writer)
    {
        // The three optional members use SafeWriteObject and the required Selmelix uses WriteObject,
        // mirroring the Try and Get split in the readers.
        writer.SafeWriteObject("ats", AutomaticTransferSwitch);
        writer.WriteObject("selmelix", Selmelix);
        writer.SafeWriteObject("hem", HomeEnergyMonitor);
        writer.SafeWriteObject("home", HomeLoadMonitor);
        // Status is written as an enum string, the form GetDeviceStatus reads back.
        writer.WriteStringEnum("s", Status);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The start and end element calls bracket the attributes and child elements. Attributes
        // must be written before any child element, so WriteXmlAttributesAsync runs before
        // WriteXmlElementsAsync.
        await writer.WriteStartElementAsync(default, "TelemetryData", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // This type has no XML attributes, so an already-completed ValueTask is returned without
        // any async state machine.
        return default;
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Child elements are written in the same order as the JSON keys and read back by name. The
        // two null arguments appear to leave the prefix and namespace to the writer's current
        // scope.
        await writer.SafeWriteObjectToElementAsync("ats", default, default, AutomaticTransferSwitch).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("selmelix", default, default, Selmelix).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("hem", default, default, HomeEnergyMonitor).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("home", default, default, HomeLoadMonitor).ConfigureAwait(false);
        await writer.WriteStringEnumToElementAsync("s", default, default, Status).ConfigureAwait(false);
    }


    /// <summary>
    /// ATS/ESTIA Telemetry Data
    /// </summary>
    [JsonPropertyName("ats")]
    [XmlElement("ats")]
    public IAutomaticTransferSwitch? AutomaticTransferSwitch { get; init; }


    /// <summary>
    /// Telemetry Data
    /// </summary>
    [JsonPropertyName("selmelix")]
    [XmlElement("selmelix")]
    public ISelmelixTelemetry Selmelix { get; init; }

    /// <summary>
    /// HEM data
    /// </summary>
    [JsonPropertyName("hem")]
    [XmlElement("hem")]
    public IHomeEnergyMonitor? HomeEnergyMonitor { get; init; }


    /// <summary>
    /// HLM data
    /// </summary>
    [JsonPropertyName("home")]
    [XmlElement("home")]
    public IHomeLoadMonitor? HomeLoadMonitor { get; init; }

    /// <summary>
    /// Device status is a required value and is serialized as an enum string under "s".
    /// </summary>
    [JsonPropertyName("s")]
    [XmlElement("s")]
    public DeviceStatus Status { get; init; }


}

/// <summary>
/// System JsonElement Json Serializer
/// </summary>
public static class TelemetryDataJsonSerializer
{
    /// <summary>
    /// Converts a <c>System.Text.Json.JsonElement</c> into a <c>TelemetryData</c> object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TelemetryData GetTelemetryData(this JsonElement element)
        => new(element);

    /// <summary>
    /// Converts a <c>System.Text.Json.JsonElement</c> into a <c>TelemetryData</c> object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TelemetryData GetTelemetryData(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetTelemetryData);


    /// <summary>
    /// Converts a <c>System.Text.Json.JsonElement</c> into a <c>TelemetryData</c> object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TelemetryData? TryGetTelemetryData(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetTelemetryData);

    /// <summary>
    /// Converts a <c>System.Text.Json.JsonElement</c> into a <c>TelemetryData</c> object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TelemetryData> GetTelemetryDataArray(this JsonElement element)
        => element.GetObjectArray(GetTelemetryData);



    /// <summary>
    /// Converts a <c>System.Text.Json.JsonElement</c> into a <c>TelemetryData</c> object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TelemetryData> GetTelemetryDataArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetTelemetryData);

    /// <summary>
    /// Converts a <c>System.Text.Json.JsonElement</c> into a <c>TelemetryData</c> object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TelemetryData>? TryGetTelemetryDataArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetTelemetryData);

}


/// <summary>
/// System Xml Serialization
/// </summary>
public static class TelemetryDataXmlSerializer
{
    /// <summary>
    /// Converts a <c>System.Xml.XmlElement</c> into a <c>TelemetryData</c> object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TelemetryData GetTelemetryDataFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Converts a <c>System.Xml.XmlElement</c> into a <c>TelemetryData</c> object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TelemetryData GetTelemetryDataFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetTelemetryDataFromElement);


    /// <summary>
    /// Converts a <c>System.Xml.XmlElement</c> into a <c>TelemetryData</c> object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TelemetryData? TryGetTelemetryDataFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetTelemetryDataFromElement);

    /// <summary>
    /// Converts a <c>System.Xml.XmlElement</c> into a <c>TelemetryData</c> object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TelemetryData> GetTelemetryDataArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetTelemetryDataFromElement);


    /// <summary>
    /// Converts a <c>System.Xml.XmlElement</c> into a <c>TelemetryData</c> object.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TelemetryData>? TryGetTelemetryDataArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetTelemetryDataFromElement);


}
