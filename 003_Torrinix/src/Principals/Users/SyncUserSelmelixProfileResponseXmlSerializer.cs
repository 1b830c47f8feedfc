/*
 * Turns XML elements into SyncUserSelmelixProfileResponse objects, one at a time or as read-only
 * lists, reading either the given element or a named child property. Every overload replaces a
 * missing prefix with "ns" and a missing namespace manager with one built from the element, the
 * "ns" prefix and the IEEE 2030.5 namespace URN. The four property-based overloads pass the first
 * overload to the shared XmlElement helpers as the converter for each element they locate.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.Users;

/// <summary>
/// Extension methods that build SyncUserSelmelixProfileResponse from XML in the IEEE 2030.5
/// namespace, defaulting the prefix to "ns".
/// </summary>
public static class SyncUserSelmelixProfileResponseXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SyncUserSelmelixProfileResponse GetSyncUserSelmelixProfileResponseFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Rejects a null element first, before a namespace manager is built from it.
        Guard.IsNotNull(xmlElement, "The XML element is required.");
        // Prefix and manager are resolved here, so the constructor gets the "ns" prefix rather
        // than a null one when the caller leaves out the prefix, and gets a manager built from the
        // element when the caller leaves out the manager.
        return new SyncUserSelmelixProfileResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Passes the element-only overload as the converter and gives the helper the resolved prefix
    /// and manager along with it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SyncUserSelmelixProfileResponse GetSyncUserSelmelixProfileResponseFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSyncUserSelmelixProfileResponseFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SyncUserSelmelixProfileResponse TryGetSyncUserSelmelixProfileResponseFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSyncUserSelmelixProfileResponseFromElement);

    /// <summary>
    /// Uses the same defaults and converter as above, and the helper returns the results as a
    /// read-only list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SyncUserSelmelixProfileResponse> GetSyncUserSelmelixProfileResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSyncUserSelmelixProfileResponseFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SyncUserSelmelixProfileResponse> TryGetSyncUserSelmelixProfileResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSyncUserSelmelixProfileResponseFromElement);
}
