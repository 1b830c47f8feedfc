/*
 * Provides XmlElement extension methods that build HesApplicationGetControlsRequest objects. Each
 * method first resolves a namespace manager: the one the caller passed, or a fallback from
 * DefaultNamespaceManager built from the prefix "ns" and the 2030.5 namespace URI. The
 * element-level overload calls the internal XML constructor directly. The property and array
 * overloads hand that overload to the shared element helpers as the per-item factory.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

public static class HesApplicationGetControlsRequestXmlSerializer
{
    /// <summary>
    /// When nsmgr is null, a new fallback manager is built on every call. Pass one in to reuse it
    /// across many reads.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationGetControlsRequest GetHesApplicationGetControlsRequestFromElement(this XmlElement xmlElement, string defaultPrefix = "ns", XmlNamespaceManager? nsmgr = null)
        => new HesApplicationGetControlsRequest(xmlElement, defaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    /// <summary>
    /// Looks up the child named propertyName using defaultPrefix, then builds the request from it
    /// through the first overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationGetControlsRequest GetHesApplicationGetControlsRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = "ns", XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationGetControlsRequestFromElement);
    /// <summary>
    /// Same lookup as above, but it goes through TryGetObjectFromElement for elements that may be
    /// absent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationGetControlsRequest TryGetHesApplicationGetControlsRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = "ns", XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationGetControlsRequestFromElement);
    
    /// <summary>
    /// Each matching child becomes one request, and the same resolved manager is passed along for
    /// every item.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationGetControlsRequest> GetHesApplicationGetControlsRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = "ns", XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationGetControlsRequestFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationGetControlsRequest> TryGetHesApplicationGetControlsRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = "ns", XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationGetControlsRequestFromElement);
}
