using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.Actors.CSIP;

/// <summary>
/// CSIPSelmelixAssignmentAndDeviceStatus XML serialization handlers.
/// </summary>
public static class CSIPSelmelixAssignmentAndDeviceStatusXmlSerializer
{
    /// <summary>
    /// Combination assignment and device state for Selmelix request and change.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CSIPSelmelixAssignmentAndDeviceStatus GetCSIPSelmelixAssignmentAndDeviceStatusFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Combination assignment and device state for Selmelix request and change.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CSIPSelmelixAssignmentAndDeviceStatus GetCSIPSelmelixAssignmentAndDeviceStatusFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCSIPSelmelixAssignmentAndDeviceStatusFromElement);

    /// <summary>
    /// Combination assignment and device state for Selmelix request and change.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CSIPSelmelixAssignmentAndDeviceStatus? TryGetCSIPSelmelixAssignmentAndDeviceStatusFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCSIPSelmelixAssignmentAndDeviceStatusFromElement);

    /// <summary>
    /// Combination assignment and device state for Selmelix request and change.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CSIPSelmelixAssignmentAndDeviceStatus> GetCSIPSelmelixAssignmentAndDeviceStatusArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCSIPSelmelixAssignmentAndDeviceStatusFromElement);

    /// <summary>
    /// Combination assignment and device state for Selmelix request and change.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CSIPSelmelixAssignmentAndDeviceStatus>? TryGetCSIPSelmelixAssignmentAndDeviceStatusArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCSIPSelmelixAssignmentAndDeviceStatusFromElement);
}
