/*
 * Converts XML content into CurveType enum values, read from the element itself or from a named
 * child element or attribute, as a single value, an optional value or a list. Every method
 * forwards to a generic enum reader with CurveType as its type argument.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix;



#nullable enable
namespace Torrinix.Actors.Devices.Selmelix.Controls;




/// <summary>
/// Extensible Markup Language Enumerated Type transform for namespace "urn:ieee:std:2030.5:ns";
/// </summary>
public static class CurveTypeXmlSerializer
{

	/// <inheritdoc cref="CurveTypeXmlSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CurveType GetCurveTypeFromElement(this XmlElement element)
	{
		// This overload takes no name, prefix or manager, so it reads the value of the element it
		// is called on.
		return element.GetEnumFromElement<CurveType>();
	}

	/// <inheritdoc cref="CurveTypeXmlSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CurveType GetCurveTypeFromElement( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr )
	{
		// defaultPrefix is declared non-null but is still coalesced to "ns", while nsmgr is passed
		// through as given, with no default manager built here.
		return element.GetEnumFromElement<CurveType>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	/// <inheritdoc cref="CurveTypeXmlSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CurveType? TryGetCurveTypeFromElement( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr )
	{
		// The nullable return lets a missing value come back as null instead of as a CurveType.
		return element.TryGetEnumFromElement<CurveType>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	/// <inheritdoc cref="CurveTypeXmlSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CurveType> GetCurveTypeArrayFromElement( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr )
	{
		return element.GetEnumArrayFromElement<CurveType>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	/// <inheritdoc cref="CurveTypeXmlSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CurveType> TryGetCurveTypeArrayFromElement( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr )
	{
		return element.TryGetEnumArrayFromElement<CurveType>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	/// <inheritdoc cref="CurveTypeXmlSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CurveType GetCurveTypeFromAttribute( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr )
	{
	    // The attribute forms take the same name, prefix and manager arguments as the element
	    // forms above and differ only in the generic reader they call.
	    return element.GetEnumFromAttribute<CurveType>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	/// <inheritdoc cref="CurveTypeXmlSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CurveType? TryGetCurveTypeFromAttribute( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr )
	{
	    return element.TryGetEnumFromAttribute<CurveType>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	/// <inheritdoc cref="CurveTypeXmlSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CurveType> GetCurveTypeArrayFromAttribute( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr )
	{
	    return element.GetEnumArrayFromAttribute<CurveType>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	/// <inheritdoc cref="CurveTypeXmlSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CurveType> TryGetCurveTypeArrayFromAttribute( this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr )
	{
	    return element.TryGetEnumArrayFromAttribute<CurveType>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}
}
