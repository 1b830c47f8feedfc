/*
 * Reads GetVariableStatus values from XML by forwarding to generic string-enum helpers with the
 * enum type fixed. Values can be read from child elements or from attributes, one at a time or as
 * lists. In every overload that takes a property name, a null prefix is replaced by "ns" before
 * forwarding, while the namespace manager is passed through unchanged. Whether the value is read
 * from an element or an attribute depends only on which method is called, so callers must know how
 * the document encodes it.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

public static class GetVariableStatusXmlSerializer
{
    /// <summary>
    /// This is the only overload without a name, prefix or manager, and it converts the given
    /// element itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariableStatus GetGetVariableStatusFromElement(this XmlElement element)
        => element.GetStringEnumFromElement<GetVariableStatus>();

    /// <summary>
    /// The defaultPrefix parameter is not declared nullable, yet null is still mapped to "ns", so
    /// passing null looks the value up exactly as passing "ns" would.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariableStatus GetGetVariableStatusFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumFromElement<GetVariableStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariableStatus? TryGetGetVariableStatusFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumFromElement<GetVariableStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariableStatus> GetGetVariableStatusArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromElement<GetVariableStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariableStatus> TryGetGetVariableStatusArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumArrayFromElement<GetVariableStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// The attribute readers mirror the element readers above and differ only in where the named
    /// value is looked up.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariableStatus GetGetVariableStatusFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumFromAttribute<GetVariableStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetVariableStatus? TryGetGetVariableStatusFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumFromAttribute<GetVariableStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariableStatus> GetGetVariableStatusArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromAttribute<GetVariableStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Like the element-based Try array form, this returns a non-nullable list rather than a
    /// nullable one.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetVariableStatus> TryGetGetVariableStatusArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumArrayFromAttribute<GetVariableStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
