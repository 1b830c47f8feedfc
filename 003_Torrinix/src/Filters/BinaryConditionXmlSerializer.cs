/*
 * Reads BinaryCondition values out of XML elements. Every overload first resolves two defaults: a
 * null prefix becomes "ns", and a null namespace manager is replaced by one from
 * DefaultNamespaceManager that maps ns to the IEEE 2030.5 namespace URI. The single-element
 * overload then calls the constructor directly. The named-child and array overloads hand the
 * element-only overload to the generic object helpers as the converter for each matched element.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Torrinix.Filters 
{
public static class BinaryConditionXmlSerializer
{
    /// <summary>
    /// With no manager supplied, DefaultNamespaceManager is called on every invocation; passing a
    /// manager skips that call, and a supplied manager is used as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BinaryCondition GetBinaryConditionFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BinaryCondition GetBinaryConditionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement!.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetBinaryConditionFromElement!);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BinaryCondition TryGetBinaryConditionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement!.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetBinaryConditionFromElement!);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BinaryCondition> GetBinaryConditionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement!.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetBinaryConditionFromElement!);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BinaryCondition> TryGetBinaryConditionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement!.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetBinaryConditionFromElement!);
}

} // end of namespace Torrinix.Filters
