/*
 * Extension methods that turn an XmlElement into ChargingSchedule records, mirroring the JSON
 * reader. Every overload first fills in defaults: a missing prefix becomes "ns", and a missing
 * namespace manager becomes one from DefaultNamespaceManager that binds "ns" to the IEEE 2030.5
 * namespace. The single-element overload passes the element straight to the record's XML
 * constructor. The named-property and array overloads pass that overload as the allocator to the
 * generic object helpers. The Try forms return nullable results.
 */
#nullable enable
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;





public static class ChargingScheduleXmlSerializer
{
    #region Deserialization

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingSchedule GetChargingScheduleFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // Prefix and manager must agree, because the constructor looks up every child through
        // defaultPrefix. The default manager binds only "ns", so a caller that sets its own prefix
        // must also pass an nsmgr that binds it.
        return new(
            xmlElement: xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingSchedule GetChargingScheduleFromElement(this XmlElement xmlElement, 
        string propertyName, 
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // A new default manager is built on each call that gets no nsmgr, so a caller reading many
        // elements can pass one manager and reuse it.
        return xmlElement.GetObjectFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetChargingScheduleFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingSchedule? TryGetChargingScheduleFromElement(this XmlElement xmlElement, 
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetChargingScheduleFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChargingSchedule> GetChargingScheduleArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetChargingScheduleFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChargingSchedule>? TryGetChargingScheduleArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetChargingScheduleFromElement);
    }

    #endregion
}
