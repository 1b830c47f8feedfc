/*
 * Reads SelmelixControlCleanDataRequest from XML elements, matching the JSON readers overload for
 * overload except that there is no whole-element array form. Each method settles the prefix and
 * namespace manager before doing anything else. It then either constructs the request from the
 * element, or hands the element-level overload to a shared XmlElementExtensions helper as the
 * allocator for the named child or children. Because `??` short-circuits, passing an nsmgr skips
 * the call to DefaultNamespaceManager.
 */
#pragma warning disable 1573, 162

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using static System.Xml.Serialization.XmlElementExtensions;
using static System.Xml.XmlSerializationExtensions;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Extension readers that build SelmelixControlCleanDataRequest from XML. A missing prefix becomes
/// "ns", and a missing namespace manager becomes one that binds "ns" to the 2030.5 namespace.
/// </summary>
public static class SelmelixControlCleanDataRequestXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlCleanDataRequest GetSelmelixControlCleanDataRequestFromElement(this XmlElement xmlElement, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
    {
        // The element is treated as the request itself. The constructor looks up its controlId
        // child with the settled prefix and manager.
        return new SelmelixControlCleanDataRequest(
            xmlElement: xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlCleanDataRequest GetSelmelixControlCleanDataRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
    {
        // Resolving the defaults before the call means the helper never receives a null prefix or
        // manager.
        return xmlElement.GetObjectFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetSelmelixControlCleanDataRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlCleanDataRequest TryGetSelmelixControlCleanDataRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
    {
        // Differs from the Get form only in calling TryGetObjectFromElement. Handling of an absent
        // child lives in that helper.
        return xmlElement.TryGetObjectFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetSelmelixControlCleanDataRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlCleanDataRequest> GetSelmelixControlCleanDataRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
    {
        return xmlElement.GetObjectArrayFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetSelmelixControlCleanDataRequestFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlCleanDataRequest> TryGetSelmelixControlCleanDataRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
    {
        // The array and Try variants follow the same pattern, each with its own helper and the
        // same allocator.
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            allocator: GetSelmelixControlCleanDataRequestFromElement);
    }
}
#nullable disable
