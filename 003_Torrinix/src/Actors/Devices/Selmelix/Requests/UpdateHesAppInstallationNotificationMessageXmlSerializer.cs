using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// XML Serializer for UpdateHesAppInstallationNotificationMessage object
/// </summary>
public static class UpdateHesAppInstallationNotificationMessageXmlSerializer
{

	/// <summary>
	/// Read an UpdateHesAppInstallationNotificationMessage form an XML element
	/// </summary>
	/// <param name="xmlElement">The XmlElement to read from</param>
	/// <param name="defaultPrefix">Default namespace prefix</param>
	/// <param name="nsmgr">XmlNamespaceManager</param>
	/// <returns>A new UpdateHesAppInstallationNotificationMessage object</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesAppInstallationNotificationMessage GetUpdateHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// A null prefix becomes "ns", and a null manager becomes one that binds "ns" to the IEEE
		// 2030.5 namespace. The constructor then reads "request" with an empty prefix against that
		// manager.
		return new UpdateHesAppInstallationNotificationMessage
		(
			xmlElement,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
		);
	}

	/// <summary>
	/// Read an UpdateHesAppInstallationNotificationMessage from an XML element property
	/// </summary>
	/// <param name="xmlElement">The XmlElement to read from</param>
	/// <param name="propertyName">The name of the property to read</param>
	/// <param name="defaultPrefix">Default namespace prefix</param>
	/// <param name="nsmgr">XmlNamespaceManager</param>
	/// <returns>A new UpdateHesAppInstallationNotificationMessage object</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesAppInstallationNotificationMessage GetUpdateHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Finds the named child and parses it with the single-element overload, passing along the
		// resolved prefix and manager.
		return xmlElement.GetObjectFromElement
		(
			propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetUpdateHesAppInstallationNotificationMessageFromElement
		);
	}

	/// <summary>
	/// Try to read an UpdateHesAppInstallationNotificationMessage from an XML element property
	/// </summary>
	/// <param name="xmlElement">The XmlElement to read from</param>
	/// <param name="propertyName">The name of the property to read</param>
	/// <param name="defaultPrefix">Default namespace prefix</param>
	/// <param name="nsmgr">XmlNamespaceManager</param>
	/// <returns>A new UpdateHesAppInstallationNotificationMessage object.If the element or the property is not found, then returns null</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesAppInstallationNotificationMessage TryGetUpdateHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Same lookup as the Get form, but a missing element or property yields null, per the
		// return docs.
		return xmlElement.TryGetObjectFromElement
		(
			propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetUpdateHesAppInstallationNotificationMessageFromElement
		);
	}

	/// <summary>
	/// Read an array of UpdateHesAppInstallationNotificationMessage from an XML element property
	/// </summary>
	/// <param name="xmlElement">The XmlElement to read from</param>
	/// <param name="propertyName">The name of the property to read</param>
	/// <param name="defaultPrefix">Default namespace prefix</param>
	/// <param name="nsmgr">XmlNamespaceManager</param>
	/// <returns>An array of new UpdateHesAppInstallationNotificationMessage objects</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UpdateHesAppInstallationNotificationMessage> GetUpdateHesAppInstallationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Each matching child is parsed with the single-element overload, and all items share one
		// namespace manager.
		return xmlElement.GetObjectArrayFromElement
		(
			propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetUpdateHesAppInstallationNotificationMessageFromElement
		);
	}

	/// <summary>
	/// Try to read an array of UpdateHesAppInstallationNotificationMessage from an XML element property
	/// </summary>
	/// <param name="xmlElement">The XmlElement to read from</param>
	/// <param name="propertyName">The name of the property to read</param>
	/// <param name="defaultPrefix">Default namespace prefix</param>
	/// <param name="nsmgr">XmlNamespaceManager</param>
	/// <returns>An array of new UpdateHesAppInstallationNotificationMessage objects.If the element or the property is not found, then returns null</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UpdateHesAppInstallationNotificationMessage> TryGetUpdateHesAppInstallationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Returns null when the element or property is absent, not an empty list.
		return xmlElement.TryGetObjectArrayFromElement
		(
			propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetUpdateHesAppInstallationNotificationMessageFromElement
		);
	}
}
