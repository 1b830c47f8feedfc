/*
 * Extension methods that build AssociateAssetResponse records from XML, either from the given
 * element or from a named child or list of children. Each method first fills in missing settings:
 * a null prefix becomes "ns", and a null manager is built from the element, pairing "ns" with the
 * IEEE 2030.5 namespace URN. Those resolved values then go either to the record's XML constructor
 * or to a shared helper, along with GetAssociateAssetResponseFromElement as the single-element
 * reader. Because the constructor passes the same prefix and manager on to the nested asset, one
 * choice here governs the whole tree that is read.
 */
using System.Collections.Generic;
using System.Xml;
using System.Text.Json;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

using AssociateAssetResponse = Torrinix.Actors.CustomerService.AssociateAssetResponse;

namespace Torrinix.Actors.CustomerService;

public static class AssociateAssetResponseXmlSerializer
{
    /// <summary>
    /// Reads the element directly. With both settings left null, field lookups use the "ns" prefix
    /// bound to the 2030.5 URN.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociateAssetResponse GetAssociateAssetResponseFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => new AssociateAssetResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The defaults are resolved before GetObjectFromElement runs, so it always receives a non-null
    /// prefix and manager for propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociateAssetResponse GetAssociateAssetResponseFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAssociateAssetResponseFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociateAssetResponse TryGetAssociateAssetResponseFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAssociateAssetResponseFromElement);

    /// <summary>
    /// The list form resolves the prefix and manager once for the call, so the same settings reach
    /// the helper for every item.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssociateAssetResponse> GetAssociateAssetResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAssociateAssetResponseFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssociateAssetResponse> TryGetAssociateAssetResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAssociateAssetResponseFromElement);
}
