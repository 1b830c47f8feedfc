using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Xml serializer for <see cref="HesApplicationCleanControlDataRequest"/>.
/// </summary>
public static class HesApplicationCleanControlDataRequestXmlSerializer
{
    /// <summary>
    /// Gets an instance of <see cref="HesApplicationCleanControlDataRequest"/> from element.
    /// </summary>
    /// <param name="xmlElement">Element containing object.</param>
    /// <param name="defaultPrefix">Default prefix.</param>
    /// <param name="nsmgr">Namespace manager.</param>
    /// <remarks>WARNING: when using this method manually, make sure you pass all the required parameters.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationCleanControlDataRequest GetHesApplicationCleanControlDataRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // With no prefix or manager given, "ns" is bound to the IEEE 2030.5 namespace, so "data"
        // must sit in that namespace. A caller that passes its own prefix must also pass a manager
        // mapping it, since the defaults are applied independently.
        return new HesApplicationCleanControlDataRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Gets an instance of <see cref="HesApplicationCleanControlDataRequest"/> from element.
    /// </summary>
    /// <param name="xmlElement">Element containing object.</param>
    /// <param name="propertyName">Name of element containing value.</param>
    /// <param name="defaultPrefix">Default prefix.</param>
    /// <param name="nsmgr">Namespace manager.</param>
    /// <remarks>WARNING: when using this method manually, make sure you pass all the required parameters.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationCleanControlDataRequest GetHesApplicationCleanControlDataRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The static lambda passes on the already resolved prefix and manager, so the nested
        // element is read with the same namespace binding as its parent.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetHesApplicationCleanControlDataRequestFromElement(defaultPrefix, nsmgr));
    }

    /// <summary>
    /// Gets an instance of <see cref="HesApplicationCleanControlDataRequest"/> from element.
    /// </summary>
    /// <param name="xmlElement">Element containing object.</param>
    /// <param name="propertyName">Name of element containing value.</param>
    /// <param name="defaultPrefix">Default prefix.</param>
    /// <param name="nsmgr">Namespace manager.</param>
    /// <remarks>WARNING: when using this method manually, make sure you pass all the required parameters.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationCleanControlDataRequest? TryGetHesApplicationCleanControlDataRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Try form of the named child read; defaults match the Get form so both resolve "data"
        // identically.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetHesApplicationCleanControlDataRequestFromElement(defaultPrefix, nsmgr));
    }

    /// <summary>
    /// Gets an array of <see cref="HesApplicationCleanControlDataRequest"/> from element.
    /// </summary>
    /// <param name="xmlElement">Element containing object.</param>
    /// <param name="propertyName">Name of element containing value.</param>
    /// <param name="defaultPrefix">Default prefix.</param>
    /// <param name="nsmgr">Namespace manager.</param>
    /// <remarks>WARNING: when using this method manually, make sure you pass all the required parameters.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationCleanControlDataRequest> GetHesApplicationCleanControlDataRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Each array item is converted with the same prefix and manager; a default manager is
        // built only once per call, not per item.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetHesApplicationCleanControlDataRequestFromElement(defaultPrefix, nsmgr));
    }

    /// <summary>
    /// Gets an array of <see cref="HesApplicationCleanControlDataRequest"/> from element.
    /// </summary>
    /// <param name="xmlElement">Element containing object.</param>
    /// <param name="propertyName">Name of element containing value.</param>
    /// <param name="defaultPrefix">Default prefix.</param>
    /// <param name="nsmgr">Namespace manager.</param>
    /// <remarks>WARNING: when using this method manually, make sure you pass all the required parameters.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationCleanControlDataRequest>? TryGetHesApplicationCleanControlDataRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Try form of the array read with the same namespace defaults; it returns null rather than
        // a list when nothing is found.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetHesApplicationCleanControlDataRequestFromElement(defaultPrefix, nsmgr));
    }
}
