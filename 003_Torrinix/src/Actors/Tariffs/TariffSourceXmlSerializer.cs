/*
 * Adds XmlElement extension methods that read TariffSource values written as enum text. The text
 * can come from the element itself, from child elements, or from attributes, as single values or
 * arrays. Each method forwards to a generic string-enum helper and replaces a null prefix with
 * "ns". Unlike the object serializers, the namespace manager is passed through as given and no
 * default manager is built.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Tariffs;

public static class TariffSourceXmlSerializer
{
    /// <summary>
    /// Reads the text of element itself, so no name, prefix or namespace manager is involved.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffSource GetTariffSourceFromElement(this XmlElement element) =>
        element.GetStringEnumFromElement<TariffSource>();
    /// <summary>
    /// Reads the child element named propertyName; the Try form below has the same inputs and a
    /// nullable result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffSource GetTariffSourceFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumFromElement<TariffSource>(propertyName, defaultPrefix ?? "ns", nsmgr);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffSource? TryGetTariffSourceFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumFromElement<TariffSource>(propertyName, defaultPrefix ?? "ns", nsmgr);
    /// <summary>
    /// Array forms read repeated TariffSource values under propertyName, required or optional.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffSource> GetTariffSourceArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumArrayFromElement<TariffSource>(propertyName, defaultPrefix ?? "ns", nsmgr);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffSource>? TryGetTariffSourceArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumArrayFromElement<TariffSource>(propertyName, defaultPrefix ?? "ns", nsmgr);
    /// <summary>
    /// The attribute forms read propertyName as an attribute of element instead of a child element,
    /// with the same prefix rule.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffSource GetTariffSourceFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumFromAttribute<TariffSource>(propertyName, defaultPrefix ?? "ns", nsmgr);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffSource? TryGetTariffSourceFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumFromAttribute<TariffSource>(propertyName, defaultPrefix ?? "ns", nsmgr);
    /// <summary>
    /// The array is read from attributes; how the values are split is left to the generic helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffSource> GetTariffSourceArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumArrayFromAttribute<TariffSource>(propertyName, defaultPrefix ?? "ns", nsmgr);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffSource>? TryGetTariffSourceArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumArrayFromAttribute<TariffSource>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
