/*
 * Extension methods that build ActivateAssetRequest objects from XML, either from the given
 * element itself or from a named child or list of children. Before passing anything on, each
 * method fills in missing settings: a null prefix becomes "ns", and a null manager is replaced by
 * one built from the element that pairs "ns" with the IEEE 2030.5 namespace URN. The named-child
 * and list methods leave the lookup to shared helpers and give them
 * GetActivateAssetRequestFromElement as the reader for a single element.
 */
using System.Collections.Generic;
using System.Xml;
using System.Text.Json;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

using ActivateAssetRequest = Torrinix.Actors.CustomerService.ActivateAssetRequest;

namespace Torrinix.Actors.CustomerService;

public static class ActivateAssetRequestXmlSerializer
{
    /// <summary>
    /// Reads the element directly through the record's XML constructor. A caller who passes neither
    /// setting gets the "ns" prefix and the default 2030.5 manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActivateAssetRequest GetActivateAssetRequestFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => new ActivateAssetRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The defaults are resolved before GetObjectFromElement runs, so the helper is always handed a
    /// non-null prefix and manager for the child named propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActivateAssetRequest GetActivateAssetRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetActivateAssetRequestFromElement);

    /// <summary>
    /// Takes the same arguments as the method above but goes through the Try helper, so any
    /// difference for a missing child comes from that helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActivateAssetRequest TryGetActivateAssetRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetActivateAssetRequestFromElement);

    /// <summary>
    /// List form: the prefix and manager are resolved once for the call, and the single-element
    /// reader is passed along with them.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActivateAssetRequest> GetActivateAssetRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetActivateAssetRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActivateAssetRequest> TryGetActivateAssetRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetActivateAssetRequestFromElement);
}
