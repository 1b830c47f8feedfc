/*
 * Reads ChangeFeedType enum values stored as strings in XML, from either child elements or
 * attributes of the given element. Unlike the object serializers, these overloads take a namespace
 * manager that has no default and is forwarded as given, while a null prefix still falls back to
 * "ns". Each method is a single call into the matching GetStringEnum or TryGetStringEnum helper,
 * with ChangeFeedType as the type argument.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Torrinix.Filters 
{
public static class ChangeFeedTypeXmlSerializer
{
    /// <summary>
    /// Takes no name, prefix or manager, so the helper works on this element alone rather than
    /// searching for a child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChangeFeedType GetChangeFeedTypeFromElement(this XmlElement element) => element.GetStringEnumFromElement<ChangeFeedType>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChangeFeedType GetChangeFeedTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumFromElement<ChangeFeedType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChangeFeedType? TryGetChangeFeedTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromElement<ChangeFeedType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeFeedType> GetChangeFeedTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromElement<ChangeFeedType>(propertyName, defaultPrefix ?? "ns", nsmgr)!;

    /// <summary>
    /// The Try array variants apply the null-forgiving operator to the helper's result, so callers
    /// see a non-nullable list type.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeFeedType> TryGetChangeFeedTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromElement<ChangeFeedType>(propertyName, defaultPrefix ?? "ns", nsmgr)!;

    /// <summary>
    /// The attribute variants pass the same name, resolved prefix and manager to the FromAttribute
    /// helpers instead of the FromElement ones.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChangeFeedType GetChangeFeedTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumFromAttribute<ChangeFeedType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChangeFeedType? TryGetChangeFeedTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromAttribute<ChangeFeedType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeFeedType> GetChangeFeedTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromAttribute<ChangeFeedType>(propertyName, defaultPrefix ?? "ns", nsmgr)!;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeFeedType> TryGetChangeFeedTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromAttribute<ChangeFeedType>(propertyName, defaultPrefix ?? "ns", nsmgr)!;
}

} // end of namespace Torrinix.Filters
