/*
 * Reads OperationalStatus enum values from XML text, taken either from an element or from a named
 * attribute, in single, nullable and list forms. Each method forwards to a generic string-enum
 * helper with OperationalStatus as the type argument and uses 'ns' when the prefix is null. None
 * of them builds a namespace manager, so every overload that takes a name needs nsmgr from the
 * caller.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class OperationalStatusXmlSerializer
{
    /// <summary>
    /// Reads from the element itself rather than from a named child or attribute, so it takes no
    /// name, prefix or manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OperationalStatus GetOperationalStatusFromElement(this XmlElement element) =>
        element.GetStringEnumFromElement<OperationalStatus>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OperationalStatus GetOperationalStatusFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumFromElement<OperationalStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// The nullable return type lets the helper report no value separately from any enum member.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OperationalStatus? TryGetOperationalStatusFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumFromElement<OperationalStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OperationalStatus> GetOperationalStatusArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumArrayFromElement<OperationalStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Unlike the single-value Try methods, this returns a non-nullable list type.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OperationalStatus> TryGetOperationalStatusArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumArrayFromElement<OperationalStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// The attribute overloads declare defaultPrefix as a non-nullable string, yet still fall back
    /// to 'ns' when null is passed at run time.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OperationalStatus GetOperationalStatusFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumFromAttribute<OperationalStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OperationalStatus? TryGetOperationalStatusFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumFromAttribute<OperationalStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Reads a list of enum values from the attribute named propertyName. How the attribute text is
    /// split into values is decided by GetStringEnumArrayFromAttribute.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OperationalStatus> GetOperationalStatusArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumArrayFromAttribute<OperationalStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OperationalStatus> TryGetOperationalStatusArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumArrayFromAttribute<OperationalStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
