/*
 * Extension methods on XmlElement that build AddEnergyStorageSystemNotificationMessage records
 * from XML, one at a time or as read-only lists. Before doing any work, each method supplies
 * defaults for the optional arguments: the prefix "ns", and a manager from DefaultNamespaceManager
 * that binds "ns" to the IEEE 2030.5 namespace "urn:ieee:std:2030.5:ns". The element-level method
 * is the only one that calls the record's internal XML constructor. The property and array methods
 * pass it as the factory to generic lookup helpers, so every path parses a notification with the
 * same prefix and manager.
 */
#nullable enable
namespace Torrinix.Actors.Devices.Selmelix.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// The xml and json Add Energy Storage System Notification Message serializer.
/// </summary>
public static class AddEnergyStorageSystemNotificationMessageXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddEnergyStorageSystemNotificationMessage GetAddEnergyStorageSystemNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// The prefix and manager go straight to the constructor. Because both defaults use "ns", a
		// call with neither argument gives it a prefix that the default manager can resolve.
		return new AddEnergyStorageSystemNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddEnergyStorageSystemNotificationMessage GetAddEnergyStorageSystemNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// The defaults are filled in before the lookup, so the child found under propertyName and
		// its contents are read with one consistent prefix and manager.
		return xmlElement.GetObjectFromElement<AddEnergyStorageSystemNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddEnergyStorageSystemNotificationMessageFromElement);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddEnergyStorageSystemNotificationMessage? TryGetAddEnergyStorageSystemNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Nullable counterpart of the property lookup; the caller must handle a null result.
		return xmlElement.TryGetObjectFromElement<AddEnergyStorageSystemNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddEnergyStorageSystemNotificationMessageFromElement);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddEnergyStorageSystemNotificationMessage> GetAddEnergyStorageSystemNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Builds each matching child under propertyName through the element-level overload and
		// returns them as a read-only list.
		return xmlElement.GetObjectArrayFromElement<AddEnergyStorageSystemNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddEnergyStorageSystemNotificationMessageFromElement);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddEnergyStorageSystemNotificationMessage>? TryGetAddEnergyStorageSystemNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Nullable form of the array lookup; when it yields null instead of a list is up to the
		// helper.
		return xmlElement.TryGetObjectArrayFromElement<AddEnergyStorageSystemNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddEnergyStorageSystemNotificationMessageFromElement);
	}
}
