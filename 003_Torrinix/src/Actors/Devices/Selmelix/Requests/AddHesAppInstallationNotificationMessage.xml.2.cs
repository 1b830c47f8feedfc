/*
 * XML extension readers for AddHesAppInstallationNotificationMessage, mirroring the charging
 * station XML readers. Each overload replaces a null prefix with "ns" and a null namespace manager
 * with the element's default namespace manager. The element-level overload builds the message
 * directly from the element, and the other overloads hand it to the shared object and array
 * helpers as the per-item reader.
 */
using Torrinix.Graph;
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// These defaults match those of the charging station readers, so the two types can be read from
/// the same document with the same arguments.
/// </summary>
public static class AddHesAppInstallationNotificationMessageXmlSerializer
{
	/// <summary>
	/// new(...) relies on the message type having a constructor taking the element, a resolved
	/// prefix and a manager; a prefix left null therefore arrives as "ns".
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHesAppInstallationNotificationMessage GetAddHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

	/// <summary>
	/// The prefix and manager are resolved before the call, so the helper and the per-item reader
	/// receive concrete values rather than nulls.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHesAppInstallationNotificationMessage GetAddHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddHesAppInstallationNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHesAppInstallationNotificationMessage TryGetAddHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddHesAppInstallationNotificationMessageFromElement);

	/// <summary>
	/// Collects every matching item into a read-only list, each read with the element-level
	/// overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHesAppInstallationNotificationMessage> GetAddHesAppInstallationNotificationMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddHesAppInstallationNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHesAppInstallationNotificationMessage> TryGetAddHesAppInstallationNotificationMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddHesAppInstallationNotificationMessageFromElement);
}
