/*
 * Turns XML text into ResetStatusType values with extension methods on XmlElement that bind the
 * enum type onto generic string-enum helpers. Child-element and attribute lookups form separate
 * families, each offering a single, a nullable single, a list and a Try-list read, and an extra
 * parameterless overload reads the receiver element. Before forwarding, every named overload
 * collapses a null defaultPrefix to "ns", so callers can pass null and get that prefix.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class ResetStatusTypeXmlSerializer
    {
/// <summary>
/// Reads from the receiver alone: no name for a lookup and no inputs for namespace resolution are
/// passed to the helper.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static ResetStatusType GetResetStatusTypeFromElement(this XmlElement element)
{
    return element.GetStringEnumFromElement<ResetStatusType>();
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static ResetStatusType GetResetStatusTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    // For example, a defaultPrefix of "sx" reaches the helper as "sx" and a null one reaches it as
    // "ns"; propertyName and nsmgr pass through untouched.
    return element.GetStringEnumFromElement<ResetStatusType>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

/// <summary>
/// Returns ResetStatusType?, which gives the helper a null result to return where the Get form must
/// produce a value.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static ResetStatusType? TryGetResetStatusTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.TryGetStringEnumFromElement<ResetStatusType>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<ResetStatusType> GetResetStatusTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.GetStringEnumArrayFromElement<ResetStatusType>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<ResetStatusType> TryGetResetStatusTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.TryGetStringEnumArrayFromElement<ResetStatusType>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static ResetStatusType GetResetStatusTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.GetStringEnumFromAttribute<ResetStatusType>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

/// <summary>
/// This is the attribute counterpart of the nullable element read, with the same nullable return
/// and the same "ns" fallback.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static ResetStatusType? TryGetResetStatusTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.TryGetStringEnumFromAttribute<ResetStatusType>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

/// <summary>
/// Takes the same arguments as the element list read and differs only in the helper it calls.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<ResetStatusType> GetResetStatusTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.GetStringEnumArrayFromAttribute<ResetStatusType>(propertyName, defaultPrefix ?? "ns", nsmgr);
}

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<ResetStatusType> TryGetResetStatusTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
{
    return element.TryGetStringEnumArrayFromAttribute<ResetStatusType>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
    }
}
