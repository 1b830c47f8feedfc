/*
 * Gives the CurveUnitRefType enum typed extension readers for System.Text.Json elements and for
 * XML elements and attributes. Each method is a one-line forwarder to a generic enum helper with
 * the type argument filled in, so the parsing rules and failure handling live in those helpers.
 * The Get methods return a value or a list, and the TryGet methods return a nullable one. The
 * overloads that take propertyName read a named member of the given element rather than the
 * element itself.
 */
namespace Torrinix.Actors.Devices.Selmelix.Controls;

using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text.Json;
using Torrinix.Text.Json;

/// <summary>
/// In the JSON readers, the overloads without propertyName convert the element itself, and the
/// others first find the named property.
/// </summary>
public static class CurveUnitRefTypeJsonSerializer
{
	/// <summary>
	/// AggressiveInlining asks the JIT to inline these thin forwarders into their callers, so
	/// wrapping the generic call costs nothing extra.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CurveUnitRefType GetCurveUnitRefType(this JsonElement element)
	{ return element.GetEnum<CurveUnitRefType>(); }

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CurveUnitRefType GetCurveUnitRefType(this JsonElement element, String propertyName)
	{ return element.GetEnum<CurveUnitRefType>(propertyName); }

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CurveUnitRefType? TryGetCurveUnitRefType(this JsonElement element, String propertyName)
	{ return element.TryGetEnum<CurveUnitRefType>(propertyName); }

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CurveUnitRefType> GetCurveUnitRefTypeArray(this JsonElement element)
	{ return element.GetEnumArray<CurveUnitRefType>(); }

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CurveUnitRefType> GetCurveUnitRefTypeArray(this JsonElement element, String propertyName)
	{ return element.GetEnumArray<CurveUnitRefType>(propertyName); }

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CurveUnitRefType>? TryGetCurveUnitRefTypeArray(this JsonElement element, String propertyName)
	{ return element.TryGetEnumArray<CurveUnitRefType>(propertyName); }
}

/// <summary>
/// The XML readers come in FromElement and FromAttribute forms, each forwarding to the generic
/// element or attribute helper of the same shape.
/// </summary>
public static class CurveUnitRefTypeXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CurveUnitRefType GetCurveUnitRefTypeFromElement(this XmlElement element)
	{ return element.GetEnumFromElement<CurveUnitRefType>(); }

	/// <summary>
	/// A null defaultPrefix is replaced with "ns" before the call is forwarded, but nsmgr has no
	/// fallback here and is passed on exactly as given.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CurveUnitRefType GetCurveUnitRefTypeFromElement(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
	{ return element.GetEnumFromElement<CurveUnitRefType>(propertyName, defaultPrefix ?? "ns", nsmgr); }

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CurveUnitRefType? TryGetCurveUnitRefTypeFromElement(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
	{ return element.TryGetEnumFromElement<CurveUnitRefType>(propertyName, defaultPrefix ?? "ns", nsmgr); }

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CurveUnitRefType> GetCurveUnitRefTypeArrayFromElement(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
	{ return element.GetEnumArrayFromElement<CurveUnitRefType>(propertyName, defaultPrefix ?? "ns", nsmgr); }

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CurveUnitRefType>? TryGetCurveUnitRefTypeArrayFromElement(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
	{ return element.TryGetEnumArrayFromElement<CurveUnitRefType>(propertyName, defaultPrefix ?? "ns", nsmgr); }

    /// <summary>
    /// The attribute readers use the same "ns" fallback for defaultPrefix as the element readers
    /// and likewise need the caller's nsmgr.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CurveUnitRefType GetCurveUnitRefTypeFromAttribute(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
    { return element.GetEnumFromAttribute<CurveUnitRefType>(propertyName, defaultPrefix ?? "ns", nsmgr); }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CurveUnitRefType? TryGetCurveUnitRefTypeFromAttribute(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
    { return element.TryGetEnumFromAttribute<CurveUnitRefType>(propertyName, defaultPrefix ?? "ns", nsmgr); }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CurveUnitRefType> GetCurveUnitRefTypeArrayFromAttribute(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
    { return element.GetEnumArrayFromAttribute<CurveUnitRefType>(propertyName, defaultPrefix ?? "ns", nsmgr); }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CurveUnitRefType>? TryGetCurveUnitRefTypeArrayFromAttribute(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
    { return element.TryGetEnumArrayFromAttribute<CurveUnitRefType>(propertyName, defaultPrefix ?? "ns", nsmgr); }
}
