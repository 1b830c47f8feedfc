/*
 * Typed MessageFormat readers over XmlElement that forward to the generic string-enum helpers, in
 * two families: one reads values from child elements and the other from attributes, each with
 * single, nullable and list forms. Every named overload replaces a null defaultPrefix with "ns"
 * before forwarding. The namespace manager is passed on unchanged and must be supplied by the
 * caller.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class MessageFormatXmlSerializer 
{
	/// <summary>
	/// Converts the element's own value, so no name, prefix or namespace manager is involved.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static MessageFormat GetMessageFormatFromElement(this XmlElement element)=> element.GetStringEnumFromElement<MessageFormat>();

	/// <summary>
	/// The ?? replaces only null: passing null sends "ns", whereas passing "x" sends "x" as given.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static MessageFormat GetMessageFormatFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)=> element.GetStringEnumFromElement<MessageFormat>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static MessageFormat? TryGetMessageFormatFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)=> element.TryGetStringEnumFromElement<MessageFormat>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<MessageFormat> GetMessageFormatArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromElement<MessageFormat>(propertyName, defaultPrefix ?? "ns", nsmgr);

	/// <summary>
	/// Like the other TryGet list form, this one declares a non-nullable list return even for the
	/// optional case.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<MessageFormat> TryGetMessageFormatArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromElement<MessageFormat>(propertyName, defaultPrefix ?? "ns", nsmgr);

	/// <summary>
	/// The attribute overloads mirror the element ones in parameters and prefix fallback, and
	/// differ only in reading the value from an attribute named propertyName.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static MessageFormat GetMessageFormatFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)=> element.GetStringEnumFromAttribute<MessageFormat>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static MessageFormat? TryGetMessageFormatFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)=> element.TryGetStringEnumFromAttribute<MessageFormat>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<MessageFormat> GetMessageFormatArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromAttribute<MessageFormat>(propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<MessageFormat> TryGetMessageFormatArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromAttribute<MessageFormat>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
