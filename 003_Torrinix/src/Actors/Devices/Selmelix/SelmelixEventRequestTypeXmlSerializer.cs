/*
 * Turns XML text into SelmelixEventRequestType values by forwarding to the generic string-enum
 * readers in XmlElementExtensions and XmlAttributeExtensions. Each source comes in single,
 * nullable Try, list and Try-list forms. There is also one receiver-only element overload that
 * needs no name, prefix or manager. Each named overload replaces a null defaultPrefix with "ns"
 * but passes nsmgr through unchanged, so the caller owns namespace setup. The class holds no
 * state.
 */
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Reads SelmelixEventRequestType from 2030.5 XML, from element content or from attributes.
/// </summary>
public static class SelmelixEventRequestTypeXmlSerializer
{
	/// <summary>
	/// Reads the receiver's own content and is the only overload here that takes neither a prefix
	/// nor a namespace manager.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static SelmelixEventRequestType GetSelmelixEventRequestTypeFromElement(this System.Xml.XmlElement element) {
		return System.Xml.Serialization.XmlElementExtensions.GetStringEnumFromElement<SelmelixEventRequestType>(element);
	}
	
	/// <summary>
	/// No namespace manager is built here, unlike the composite schedule request reader, so pass
	/// one that matches the prefix in use, whether "ns" or your own.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static SelmelixEventRequestType GetSelmelixEventRequestTypeFromElement(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
		return System.Xml.Serialization.XmlElementExtensions.GetStringEnumFromElement<SelmelixEventRequestType>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
	}
	
	/// <summary>
	/// Typed as a Nullable enum so the Try form can return no value.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Nullable<SelmelixEventRequestType> TryGetSelmelixEventRequestTypeFromElement(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
		return System.Xml.Serialization.XmlElementExtensions.TryGetStringEnumFromElement<SelmelixEventRequestType>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
	}
	
	/// <summary>
	/// Collects values from element content into a read-only list, with the same prefix defaulting
	/// as the scalar forms.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<SelmelixEventRequestType> GetSelmelixEventRequestTypeArrayFromElement(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
		return System.Xml.Serialization.XmlElementExtensions.GetStringEnumArrayFromElement<SelmelixEventRequestType>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
	}
	
	/// <summary>
	/// The Try list form keeps the IReadOnlyList return type, so it has no Nullable wrapper.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<SelmelixEventRequestType> TryGetSelmelixEventRequestTypeArrayFromElement(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
		return System.Xml.Serialization.XmlElementExtensions.TryGetStringEnumArrayFromElement<SelmelixEventRequestType>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
	}
	
	/// <summary>
	/// Reads from an attribute instead of element content; the arguments follow the same rules as
	/// in the element overloads.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static SelmelixEventRequestType GetSelmelixEventRequestTypeFromAttribute(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
		return System.Xml.Serialization.XmlAttributeExtensions.GetStringEnumFromAttribute<SelmelixEventRequestType>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
	}
	
	/// <summary>
	/// Attribute counterpart of the Try form, with the same Nullable return so an absent value can
	/// be represented.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Nullable<SelmelixEventRequestType> TryGetSelmelixEventRequestTypeFromAttribute(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
		return System.Xml.Serialization.XmlAttributeExtensions.TryGetStringEnumFromAttribute<SelmelixEventRequestType>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
	}
	
	/// <summary>
	/// List form for attributes, forwarding to GetStringEnumArrayFromAttribute with the prefix
	/// defaulted to "ns".
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<SelmelixEventRequestType> GetSelmelixEventRequestTypeArrayFromAttribute(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
		return System.Xml.Serialization.XmlAttributeExtensions.GetStringEnumArrayFromAttribute<SelmelixEventRequestType>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
	}
	
	/// <summary>
	/// It returns IReadOnlyList like the Get list form, so no Nullable wrapper applies here.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<SelmelixEventRequestType> TryGetSelmelixEventRequestTypeArrayFromAttribute(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
		return System.Xml.Serialization.XmlAttributeExtensions.TryGetStringEnumArrayFromAttribute<SelmelixEventRequestType>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
	}
}
