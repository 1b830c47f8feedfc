using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
 
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Provides XML deserialization and extraction helpers for <see cref="SelmelixStopTransactionNotificationMessage"/> 
/// from <see cref="XmlElement"/> instances.
/// </summary>
/// <remarks>
/// These methods deserialize the notification message from its XML representation.
/// </remarks>
public static class SelmelixStopTransactionNotificationMessageXmlSerializer 
{
	/// <summary>
	/// Deserializes a <see cref="SelmelixStopTransactionNotificationMessage"/> from an <see cref="XmlElement"/>.
	/// </summary>
	/// <param name="xmlElement">The XML element root where the message is deserialized.</param>
	/// <param name="defaultPrefix">Default XML Namespace prefix for the custom serialization namespace.</param>
	/// <param name="nsmgr">Pre-configured Namespace resolver instance.</param>
	/// <returns>
	/// A deserialized <see cref="SelmelixStopTransactionNotificationMessage"/>.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopTransactionNotificationMessage GetSelmelixStopTransactionNotificationMessageFromElement(
	    this XmlElement xmlElement,
	    string? defaultPrefix = default,
	    XmlNamespaceManager? nsmgr = default )
	    => new( xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Extracts a <see cref="SelmelixStopTransactionNotificationMessage"/> from a child element of the specified <see cref="XmlElement"/>.
	/// </summary>
	/// <param name="xmlElement">The parent XML element containing the serialized message.</param>
	/// <param name="propertyName">The name of the child element to extract.</param>
	/// <param name="defaultPrefix">Default XML Namespace prefix (uses assembly default if not specified).</param>
	/// <param name="nsmgr">Pre-configured Namespace resolver instance.</param>
	/// <returns>
	/// A deserialized <see cref="SelmelixStopTransactionNotificationMessage"/> instance.
	/// </returns>
	/// <exception cref="System.Collections.Generic.KeyNotFoundException">Thrown when the child element is not found.</exception>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopTransactionNotificationMessage GetSelmelixStopTransactionNotificationMessageFromElement(
	    this XmlElement xmlElement,
	    string propertyName,
	    string? defaultPrefix = default,
	    XmlNamespaceManager? nsmgr = default )
	    => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStopTransactionNotificationMessageFromElement);

	/// <summary>
	/// Extracts a <see cref="SelmelixStopTransactionNotificationMessage"/> from a child element of the specified <see cref="XmlElement"/> using a lenient TryGet pattern.
	/// </summary>
	/// <param name="xmlElement">The parent XML element containing the serialized message.</param>
	/// <param name="propertyName">The name of the child element to extract.</param>
	/// <param name="defaultPrefix">Default XML Namespace prefix (uses assembly default if not specified).</param>
	/// <param name="nsmgr">Pre-configured Namespace resolver instance.</param>
	/// <returns>
	/// The extracted <see cref="SelmelixStopTransactionNotificationMessage"/>, or <c>null</c> if the child element is not found.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopTransactionNotificationMessage? TryGetSelmelixStopTransactionNotificationMessageFromElement(
	    this XmlElement xmlElement,
	    string propertyName,
	    string? defaultPrefix = default,
	    XmlNamespaceManager? nsmgr = default )
	    => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStopTransactionNotificationMessageFromElement);

	/// <summary>
	/// Extracts an array of <see cref="SelmelixStopTransactionNotificationMessage"/> from a child element of the specified <see cref="XmlElement"/>.
	/// </summary>
	/// <param name="xmlElement">The parent XML element containing the serialized array.</param>
	/// <param name="propertyName">The name of the child element containing the array.</param>
	/// <param name="defaultPrefix">Default XML Namespace prefix (uses assembly default if not specified).</param>
	/// <param name="nsmgr">Pre-configured Namespace resolver instance.</param>
	/// <returns>
	/// An enumerable collection of <see cref="SelmelixStopTransactionNotificationMessage"/> instances.
	/// </returns>
	/// <exception cref="System.Collections.Generic.KeyNotFoundException">Thrown when the child element is not found.</exception>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopTransactionNotificationMessage> GetSelmelixStopTransactionNotificationMessageArrayFromElement(
	    this XmlElement xmlElement,
	    string propertyName,
	    string? defaultPrefix = default,
	    XmlNamespaceManager? nsmgr = default )
	    => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStopTransactionNotificationMessageFromElement);

	/// <summary>
	/// Extracts an array of <see cref="SelmelixStopTransactionNotificationMessage"/> from a child element of the specified <see cref="XmlElement"/> using a lenient TryGet pattern.
	/// </summary>
	/// <param name="xmlElement">The parent XML element containing the serialized array.</param>
	/// <param name="propertyName">The name of the child element containing the array.</param>
	/// <param name="defaultPrefix">Default XML Namespace prefix (uses assembly default if not specified).</param>
	/// <param name="nsmgr">Pre-configured Namespace resolver instance.</param>
	/// <returns>
	/// An enumerable collection of <see cref="SelmelixStopTransactionNotificationMessage"/> instances, or <c>null</c> if the child element is not found.
	/// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopTransactionNotificationMessage>? TryGetSelmelixStopTransactionNotificationMessageArrayFromElement(
	    this XmlElement xmlElement,
	    string propertyName,
	    string? defaultPrefix = default,
	    XmlNamespaceManager? nsmgr = default )
	    => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStopTransactionNotificationMessageFromElement);

}
