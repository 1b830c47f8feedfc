using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// XML Serializer for UpdateHesAppInstallationRequestMessage object
/// </summary>
public static class UpdateHesAppInstallationRequestMessageXmlSerializer
{

	/// <summary>
	/// Read an UpdateHesAppInstallationRequestMessage form an XML element
	/// </summary>
	/// <param name="xmlElement">The XmlElement to read from</param>
	/// <param name="defaultPrefix">Default namespace prefix</param>
	/// <param name="nsmgr">XmlNamespaceManager</param>
	/// <returns>A new UpdateHesAppInstallationRequestMessage object</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesAppInstallationRequestMessage GetUpdateHesAppInstallationRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// A null prefix becomes "ns", and a null manager becomes one that binds "ns" to the IEEE
		// 2030.5 namespace. The constructor then reads "request" with an empty prefix against that
		// manager.
		return new UpdateHesAppInstallationRequestMessage
		(
			xmlElement,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
		);
	}

	/// <summary>
	/// Read an UpdateHesAppInstallationRequestMessage from an XML element property
	/// </summary>
	/// <param name="xmlElement">The XmlElement to read from</param>
	/// <param name="propertyName">The name of the property to read</param>
	/// <param name="defaultPrefix">Default namespace prefix</param>
	/// <param name="nsmgr">XmlNamespaceManager</param>
	/// <returns>A new UpdateHesAppInstallationRequestMessage object</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesAppInstallationRequestMessage GetUpdateHesAppInstallationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Finds the named child and parses it with the single-element overload, passing along the
		// resolved prefix and manager.
		return xmlElement.GetObjectFromElement
		(
			propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetUpdateHesAppInstallationRequestMessageFromElement
		);
	}

	/// <summary>
	/// Try to read an UpdateHesAppInstallationRequestMessage from an XML element property
	/// </summary>
	/// <param name="xmlElement">The XmlElement to read from</param>
	/// <param name="propertyName">The name of the property to read</param>
	/// <param name="defaultPrefix">Default namespace prefix</param>
	/// <param name="nsmgr">XmlNamespaceManager</param>
	/// <returns>A new UpdateHesAppInstallationRequestMessage object.If the element or the property is not found, then returns null</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesAppInstallationRequestMessage TryGetUpdateHesAppInstallationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Same lookup as the Get form, but a missing element or property yields null, per the
		// return docs.
		return xmlElement.TryGetObjectFromElement
		(
			propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetUpdateHesAppInstallationRequestMessageFromElement
		);
	}

	/// <summary>
	/// Read an array of UpdateHesAppInstallationRequestMessage from an XML element property
	/// </summary>
	/// <param name="xmlElement">The XmlElement to read from</param>
	/// <param name="propertyName">The name of the property to read</param>
	/// <param name="defaultPrefix">Default namespace prefix</param>
	/// <param name="nsmgr">XmlNamespaceManager</param>
	/// <returns>An array of new UpdateHesAppInstallationRequestMessage objects</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UpdateHesAppInstallationRequestMessage> GetUpdateHesAppInstallationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Each matching child is parsed with the single-element overload, and all items share one
		// namespace manager.
		return xmlElement.GetObjectArrayFromElement
		(
			propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetUpdateHesAppInstallationRequestMessageFromElement
		);
	}

	/// <summary>
	/// Try to read an array of UpdateHesAppInstallationRequestMessage from an XML element property
	/// </summary>
	/// <param name="xmlElement">The XmlElement to read from</param>
	/// <param name="propertyName">The name of the property to read</param>
	/// <param name="defaultPrefix">Default namespace prefix</param>
	/// <param name="nsmgr">XmlNamespaceManager</param>
	/// <returns>An array of new UpdateHesAppInstallationRequestMessage objects.If the element or the property is not found, then returns null</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UpdateHesAppInstallationRequestMessage> TryGetUpdateHesAppInstallationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Returns null when the element or property is absent, not an empty list.
		return xmlElement.TryGetObjectArrayFromElement
		(
			propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetUpdateHesAppInstallationRequestMessageFromElement
		);
	}
}
