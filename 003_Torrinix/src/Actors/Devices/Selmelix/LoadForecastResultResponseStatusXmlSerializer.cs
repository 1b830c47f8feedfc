/*
 * Reads LoadForecastResultResponseStatus values out of XML, either from element content through
 * XmlElementExtensions or from attributes through XmlAttributeExtensions. Each source has single,
 * nullable Try, list and Try-list forms, and there is one extra element overload that reads only
 * the receiver. Every overload that takes a propertyName replaces a null defaultPrefix with "ns"
 * before forwarding, but it passes the namespace manager on exactly as given, so namespace setup
 * is the caller's job. No state is kept between calls.
 */
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.Actors.Devices.Selmelix;

public static class LoadForecastResultResponseStatusXmlSerializer
{
	/// <summary>
	/// This is the only overload without a name, prefix or namespace manager: it reads the
	/// receiver's own content, so no child lookup or namespace resolution is asked for.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static LoadForecastResultResponseStatus GetLoadForecastResultResponseStatusFromElement(this System.Xml.XmlElement element) {
		return System.Xml.Serialization.XmlElementExtensions.GetStringEnumFromElement<LoadForecastResultResponseStatus>(element);
	}
	
	/// <summary>
	/// Only the prefix gets a fallback here. No namespace manager is built in this class, unlike
	/// the composite schedule request reader, so the caller must pass one that matches the prefix
	/// in use.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static LoadForecastResultResponseStatus GetLoadForecastResultResponseStatusFromElement(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
		return System.Xml.Serialization.XmlElementExtensions.GetStringEnumFromElement<LoadForecastResultResponseStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
	}
	
	/// <summary>
	/// It does the same lookup as the Get overload but is typed as a Nullable enum, so the result
	/// can carry no value.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Nullable<LoadForecastResultResponseStatus> TryGetLoadForecastResultResponseStatusFromElement(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
		return System.Xml.Serialization.XmlElementExtensions.TryGetStringEnumFromElement<LoadForecastResultResponseStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
	}
	
	/// <summary>
	/// Collects statuses from element content into a read-only list, with the same prefix
	/// defaulting and the same pass-through of nsmgr as the scalar overloads.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<LoadForecastResultResponseStatus> GetLoadForecastResultResponseStatusArrayFromElement(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
		return System.Xml.Serialization.XmlElementExtensions.GetStringEnumArrayFromElement<LoadForecastResultResponseStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
	}
	
	/// <summary>
	/// The Try list form keeps the IReadOnlyList return type, so it has no Nullable wrapper, unlike
	/// the scalar Try form.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<LoadForecastResultResponseStatus> TryGetLoadForecastResultResponseStatusArrayFromElement(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
		return System.Xml.Serialization.XmlElementExtensions.TryGetStringEnumArrayFromElement<LoadForecastResultResponseStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
	}
	
	/// <summary>
	/// Switches from element content to an attribute of the receiver, forwarding to
	/// XmlAttributeExtensions instead of XmlElementExtensions but defaulting the prefix the same
	/// way.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static LoadForecastResultResponseStatus GetLoadForecastResultResponseStatusFromAttribute(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
		return System.Xml.Serialization.XmlAttributeExtensions.GetStringEnumFromAttribute<LoadForecastResultResponseStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
	}
	
	/// <summary>
	/// This is the attribute counterpart of the nullable Try form; the Nullable return leaves room
	/// for an absent value.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Nullable<LoadForecastResultResponseStatus> TryGetLoadForecastResultResponseStatusFromAttribute(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
		return System.Xml.Serialization.XmlAttributeExtensions.TryGetStringEnumFromAttribute<LoadForecastResultResponseStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
	}
	
	/// <summary>
	/// List form for attributes, forwarding to GetStringEnumArrayFromAttribute with the same
	/// argument rules as the element overloads.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<LoadForecastResultResponseStatus> GetLoadForecastResultResponseStatusArrayFromAttribute(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
		return System.Xml.Serialization.XmlAttributeExtensions.GetStringEnumArrayFromAttribute<LoadForecastResultResponseStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
	}
	
	/// <summary>
	/// It returns IReadOnlyList just as the Get list form does, so callers see no Nullable wrapper
	/// here.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<LoadForecastResultResponseStatus> TryGetLoadForecastResultResponseStatusArrayFromAttribute(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
		return System.Xml.Serialization.XmlAttributeExtensions.TryGetStringEnumArrayFromAttribute<LoadForecastResultResponseStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
	}
}
