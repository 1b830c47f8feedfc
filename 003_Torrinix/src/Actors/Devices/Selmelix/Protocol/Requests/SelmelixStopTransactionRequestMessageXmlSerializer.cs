using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
 
using Torrinix.Actors.Devices.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Provides XML deserialization and extraction helpers for <see cref="SelmelixStopTransactionRequestMessage"/> from <see cref="XmlElement"/> instances.
/// </summary>
/// <remarks>
/// These methods deserialize the device request message from its XML representation.
/// </remarks>
public static class SelmelixStopTransactionRequestMessageXmlSerializer 
{
	/// <summary>
	/// Deserializes a <see cref="SelmelixStopTransactionRequestMessage"/> from an <see cref="XmlElement"/>.
	/// </summary>
	/// <param name="xmlElement">The XML element root where the message is deserialized.</param>
	/// <param name="defaultPrefix">Default XML Namespace prefix for the custom serialization namespace.</param>
	/// <param name="nsmgr">Pre-configured Namespace resolver instance.</param>
	/// <returns>
	/// A deserialized <see cref="SelmelixStopTransactionRequestMessage"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopTransactionRequestMessage GetSelmelixStopTransactionRequestMessageFromElement(
	    this XmlElement xmlElement,
	    string? defaultPrefix = default,
	    XmlNamespaceManager? nsmgr = default )
	    => new( xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Extracts a <see cref="SelmelixStopTransactionRequestMessage"/> from a child element of the specified <see cref="XmlElement"/>.
	/// </summary>
	/// <param name="xmlElement">The parent XML element containing the serialized message.</param>
	/// <param name="propertyName">The name of the child element to extract.</param>
	/// <param name="defaultPrefix">Default XML Namespace prefix (uses assembly default if not specified).</param>
	/// <param name="nsmgr">Pre-configured Namespace resolver instance.</param>
	/// <returns>
	/// A deserialized <see cref="SelmelixStopTransactionRequestMessage"/> instance.
	/// </returns>
	/// <exception cref="System.Collections.Generic.KeyNotFoundException">Thrown when the child element is not found.</exception>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopTransactionRequestMessage GetSelmelixStopTransactionRequestMessageFromElement(
	    this XmlElement xmlElement,
	    string propertyName,
	    string? defaultPrefix = default,
	    XmlNamespaceManager? nsmgr = default )
	    => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStopTransactionRequestMessageFromElement);

	/// <summary>
	/// Extracts a <see cref="SelmelixStopTransactionRequestMessage"/> from a child element of the specified <see cref="XmlElement"/> using a lenient TryGet pattern.
	/// </summary>
	/// <param name="xmlElement">The parent XML element containing the serialized message.</param>
	/// <param name="propertyName">The name of the child element to extract.</param>
	/// <param name="defaultPrefix">Default XML Namespace prefix (uses assembly default if not specified).</param>
	/// <param name="nsmgr">Pre-configured Namespace resolver instance.</param>
	/// <returns>
	/// The extracted <see cref="SelmelixStopTransactionRequestMessage"/>, or <c>null</c> if the child element is not found.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopTransactionRequestMessage? TryGetSelmelixStopTransactionRequestMessageFromElement(
	    this XmlElement xmlElement,
	    string propertyName,
	    string? defaultPrefix = default,
	    XmlNamespaceManager? nsmgr = default )
	    => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStopTransactionRequestMessageFromElement);

	/// <summary>
	/// Extracts an array of <see cref="SelmelixStopTransactionRequestMessage"/> from a child element of the specified <see cref="XmlElement"/>.
	/// </summary>
	/// <param name="xmlElement">The parent XML element containing the serialized array.</param>
	/// <param name="propertyName">The name of the child element containing the array.</param>
	/// <param name="defaultPrefix">Default XML Namespace prefix (uses assembly default if not specified).</param>
	/// <param name="nsmgr">Pre-configured Namespace resolver instance.</param>
	/// <returns>
	/// An enumerable collection of <see cref="SelmelixStopTransactionRequestMessage"/> instances.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopTransactionRequestMessage> GetSelmelixStopTransactionRequestMessageArrayFromElement(
	    this XmlElement xmlElement,
	    string propertyName,
	    string? defaultPrefix = default,
	    XmlNamespaceManager? nsmgr = default )
	    => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStopTransactionRequestMessageFromElement);

	/// <summary>
	/// Extracts an array of <see cref="SelmelixStopTransactionRequestMessage"/> from a child element of the specified <see cref="XmlElement"/> using a lenient TryGet pattern.
	/// </summary>
	/// <param name="xmlElement">The parent XML element containing the serialized array.</param>
	/// <param name="propertyName">The name of the child element containing the array.</param>
	/// <param name="defaultPrefix">Default XML Namespace prefix (uses assembly default if not specified).</param>
	/// <param name="nsmgr">Pre-configured Namespace resolver instance.</param>
	/// <returns>
	/// An enumerable collection of <see cref="SelmelixStopTransactionRequestMessage"/> instances, or <c>null</c> if the child element is not found.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopTransactionRequestMessage>? TryGetSelmelixStopTransactionRequestMessageArrayFromElement(
	    this XmlElement xmlElement,
	    string propertyName,
	    string? defaultPrefix = default,
	    XmlNamespaceManager? nsmgr = default )
	    => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStopTransactionRequestMessageFromElement);

}
