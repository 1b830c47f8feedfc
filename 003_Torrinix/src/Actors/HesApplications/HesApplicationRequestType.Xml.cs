using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// The first overload takes no prefix or namespace manager and reads the element's own text. Every
/// other overload requires nsmgr as a non-nullable parameter and passes it through unchanged. Only
/// defaultPrefix falls back to "ns" when null, so the prefix default does not also supply a
/// namespace manager here, unlike the object serializers.
/// </summary>
public static class HesApplicationRequestTypeXmlSerializer
{
    /// <summary>
    /// Read string value from element using default namespace
    /// </summary>
    /// <param name="element"></param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationRequestType GetHesApplicationRequestTypeFromElement(this XmlElement element) => element.GetStringEnumFromElement<HesApplicationRequestType>();

    /// <summary>
    /// Extracts typed value from an element
    /// </summary>
    /// <param name="element">Element to search within</param>
    /// <param name="propertyName">Child element with some arbitrary name, containing only enumeration</param>
    /// <param name="defaultPrefix">Optional default prefix (when par. <paramref name="nsmgr"/> is not specified, this must also be specified, otherwise it's redundant</param>
    /// <param name="nsmgr">Optional <see cref="XmlNamespaceManager"/> instance</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationRequestType GetHesApplicationRequestTypeFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumFromElement<HesApplicationRequestType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Tries to extract this value from an element
    /// </summary>
    /// <param name="element">Element to search within</param>
    /// <param name="propertyName">Child element with some arbitrary name, containing only enumeration</param>
    /// <param name="defaultPrefix">Optional default prefix (when par. <paramref name="nsmgr"/> is not specified, this must also be specified, otherwise it's redundant</param>
    /// <param name="nsmgr">Optional <see cref="XmlNamespaceManager"/> instance</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationRequestType? TryGetHesApplicationRequestTypeFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromElement<HesApplicationRequestType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Extracts typed array from an element
    /// </summary>
    /// <param name="element">Element to search within</param>
    /// <param name="propertyName">Child element with some arbitrary name, containing only array of enumerations</param>
    /// <param name="defaultPrefix">Optional default prefix (when par. <paramref name="nsmgr"/> is not specified, this must also be specified, otherwise it's redundant</param>
    /// <param name="nsmgr">Optional <see cref="XmlNamespaceManager"/> instance</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationRequestType> GetHesApplicationRequestTypeArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromElement<HesApplicationRequestType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Tries to extract typed array from an element
    /// </summary>
    /// <param name="element">Element to search within</param>
    /// <param name="propertyName">Child element with some arbitrary name, containing only array of enumerations</param>
    /// <param name="defaultPrefix">Optional default prefix (when par. <paramref name="nsmgr"/> is not specified, this must also be specified, otherwise it's redundant</param>
    /// <param name="nsmgr">Optional <see cref="XmlNamespaceManager"/> instance</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationRequestType> TryGetHesApplicationRequestTypeArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromElement<HesApplicationRequestType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Extracts typed value from an element's attribute
    /// </summary>
    /// <param name="element">Element containing the attribute to extract</param>
    /// <param name="propertyName">Attribute's name (possibly prefixed with an arbitrary string like "xsi:" if par. <paramref name="nsmgr"/> is configured as such)</param>
    /// <param name="defaultPrefix">Optional default prefix (when par. <paramref name="nsmgr"/> is not specified, this must also be specified, otherwise it's redundant</param>
    /// <param name="nsmgr">Optional <see cref="XmlNamespaceManager"/> instance</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationRequestType GetHesApplicationRequestTypeFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumFromAttribute<HesApplicationRequestType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Tries to extract typed value from an element's attribute
    /// </summary>
    /// <param name="element">Element containing the attribute to extract</param>
    /// <param name="propertyName">Attribute's name (possibly prefixed with an arbitrary string like "xsi:" if par. <paramref name="nsmgr"/> is configured as such)</param>
    /// <param name="defaultPrefix">Optional default prefix (when par. <paramref name="nsmgr"/> is not specified, this must also be specified, otherwise it's redundant</param>
    /// <param name="nsmgr">Optional <see cref="XmlNamespaceManager"/> instance</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationRequestType? TryGetHesApplicationRequestTypeFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromAttribute<HesApplicationRequestType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Extracts typed array from an element's attribute
    /// </summary>
    /// <param name="element">Element within which the attribute is being searched</param>
    /// <param name="propertyName">Attribute's name (possibly prefixed with an arbitrary string like "xsi:" if par. <paramref name="nsmgr"/> is configured as such)</param>
    /// <param name="defaultPrefix">Optional default prefix (when par. <paramref name="nsmgr"/> is not specified, this must also be specified, otherwise it's redundant</param>
    /// <param name="nsmgr">Optional <see cref="XmlNamespaceManager"/> instance</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationRequestType> GetHesApplicationRequestTypeArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromAttribute<HesApplicationRequestType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Tries to extract typed array from an element's attribute
    /// </summary>
    /// <param name="element">Element within which the attribute is being searched</param>
    /// <param name="propertyName">Attribute's name (possibly prefixed with an arbitrary string like "xsi:" if par. <paramref name="nsmgr"/> is configured as such)</param>
    /// <param name="defaultPrefix">Optional default prefix (when par. <paramref name="nsmgr"/> is not specified, this must also be specified, otherwise it's redundant</param>
    /// <param name="nsmgr">Optional <see cref="XmlNamespaceManager"/> instance</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationRequestType> TryGetHesApplicationRequestTypeArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromAttribute<HesApplicationRequestType>(propertyName, defaultPrefix ?? "ns", nsmgr);

}
