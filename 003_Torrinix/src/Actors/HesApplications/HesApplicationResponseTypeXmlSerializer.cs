/*
 * Converts XML content to HesApplicationResponseType, and lists of it, by forwarding to generic
 * string-enum helpers in element and attribute forms. Only the parameterless overload reads the
 * element's own content. The others take a property name, replace a null prefix with "ns" and pass
 * the namespace manager on unchanged, so a null nsmgr reaches the helper as null. Try forms return
 * nullable results.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

public static class HesApplicationResponseTypeXmlSerializer
{
	/// <summary>
	/// Reads the enum from this element itself, with no prefix or namespace manager involved.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HesApplicationResponseType GetHesApplicationResponseTypeFromElement(this XmlElement element)
	{
		return element.GetStringEnumFromElement<HesApplicationResponseType>();
	}

	/// <summary>
	/// Reads propertyName through the element-based helper, with the prefix defaulting to "ns". The
	/// attribute overloads further down have the same signature and differ only in the helper they
	/// call.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HesApplicationResponseType GetHesApplicationResponseTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
	{
		return element.GetStringEnumFromElement<HesApplicationResponseType>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HesApplicationResponseType? TryGetHesApplicationResponseTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
	{
		return element.TryGetStringEnumFromElement<HesApplicationResponseType>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	/// <summary>
	/// Element-based list form, returned as a read-only list.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HesApplicationResponseType> GetHesApplicationResponseTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
	{
		return element.GetStringEnumArrayFromElement<HesApplicationResponseType>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HesApplicationResponseType>? TryGetHesApplicationResponseTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
	{
		return element.TryGetStringEnumArrayFromElement<HesApplicationResponseType>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	/// <summary>
	/// Attribute-based counterpart of the element reader above, with the same prefix default and
	/// nsmgr pass-through.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HesApplicationResponseType GetHesApplicationResponseTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
	{
		return element.GetStringEnumFromAttribute<HesApplicationResponseType>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HesApplicationResponseType? TryGetHesApplicationResponseTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
	{
		return element.TryGetStringEnumFromAttribute<HesApplicationResponseType>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	/// <summary>
	/// Attribute-based list reader; the enum values come back as a read-only list.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HesApplicationResponseType> GetHesApplicationResponseTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
	{
		return element.GetStringEnumArrayFromAttribute<HesApplicationResponseType>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	/// <summary>
	/// Nullable attribute-list variant, backed by TryGetStringEnumArrayFromAttribute.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HesApplicationResponseType>? TryGetHesApplicationResponseTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
	{
		return element.TryGetStringEnumArrayFromAttribute<HesApplicationResponseType>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}
}
