/*
 * Extension methods that turn JSON and XML elements into AddHomeEnergyMonitorNotificationMessage
 * values, either singly or as read-only lists. Every reader ends in one per-element conversion. On
 * the JSON side that conversion is the message's JsonElement constructor; on the XML side it is
 * the message's element constructor, which takes a prefix and a namespace manager. The
 * property-name and array variants pass that conversion as a method group to shared helpers, which
 * locate the named child or walk the array. When callers omit them, the XML readers use the prefix
 * "ns" bound to the IEEE 2030.5 namespace.
 */
#pragma warning disable CS1591
namespace Torrinix.Actors.Devices.Selmelix.Requests;

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.XPath;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

#region JsonSerializer

/// <summary>
/// JSON entry points. Each one ends in the message's JsonElement constructor, so any change to how
/// the message is read belongs in that constructor rather than here.
/// </summary>
public static class AddHomeEnergyMonitorNotificationMessageJsonSerializer
{
	#region Read/Write

	/// <summary>
	/// Reads this element itself as the message, with no property lookup. This overload is the
	/// converter passed as a method group to every other method in the class.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeEnergyMonitorNotificationMessage GetAddHomeEnergyMonitorNotificationMessage(this JsonElement element)
		=> new(element);

	/// <summary>
	/// Looks up propertyName through GetObject and converts the value found with the overload
	/// above.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeEnergyMonitorNotificationMessage GetAddHomeEnergyMonitorNotificationMessage(this JsonElement element, String propertyName)
		=> element.GetObject(propertyName, GetAddHomeEnergyMonitorNotificationMessage);

	/// <summary>
	/// Same lookup, but routed through TryGetObject instead of GetObject, so an absent property is
	/// handled however that helper handles it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeEnergyMonitorNotificationMessage TryGetAddHomeEnergyMonitorNotificationMessage(this JsonElement element, String propertyName)
		=> element.TryGetObject(propertyName, GetAddHomeEnergyMonitorNotificationMessage);

	/// <summary>
	/// Converts each item of an array element with the single-element reader and returns the
	/// results as a read-only list.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHomeEnergyMonitorNotificationMessage> GetAddHomeEnergyMonitorNotificationMessageArray(this JsonElement element)
		=> element.GetObjectArray(GetAddHomeEnergyMonitorNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHomeEnergyMonitorNotificationMessage> GetAddHomeEnergyMonitorNotificationMessageArray(this JsonElement element, String propertyName)
		=> element.GetObjectArray(propertyName, GetAddHomeEnergyMonitorNotificationMessage);

	/// <summary>
	/// Array counterpart of the Try lookup, delegating to TryGetObjectArray with the same per-item
	/// converter.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHomeEnergyMonitorNotificationMessage> TryGetAddHomeEnergyMonitorNotificationMessageArray(this JsonElement element, String propertyName)
		=> element.TryGetObjectArray(propertyName, GetAddHomeEnergyMonitorNotificationMessage);

	#endregion Read/Write
}

#endregion JsonSerializer

#region XmlSerializer

/// <summary>
/// XML entry points. When defaultPrefix or nsmgr is null, ?? supplies the prefix "ns" and a manager
/// that binds "ns" to the 2030.5 namespace. Because ?? short-circuits, that manager is only built
/// when the caller passes none.
/// </summary>
public static class AddHomeEnergyMonitorNotificationMessageXmlSerializer
{
	#region Serializer/Deserializer

	/// <summary>
	/// Builds the message from this element directly with the resolved prefix and manager. This
	/// overload is also the per-element converter handed to the lookups below.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeEnergyMonitorNotificationMessage GetAddHomeEnergyMonitorNotificationMessageFromElement(this XmlElement xmlElement, String? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeEnergyMonitorNotificationMessage GetAddHomeEnergyMonitorNotificationMessageFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHomeEnergyMonitorNotificationMessageFromElement);

	/// <summary>
	/// Try form of the named-child lookup, delegating to TryGetObjectFromElement with the same
	/// defaults and converter.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeEnergyMonitorNotificationMessage TryGetAddHomeEnergyMonitorNotificationMessageFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHomeEnergyMonitorNotificationMessageFromElement);

	/// <summary>
	/// Array form of the named-child lookup, in which each item is converted by the element
	/// overload above.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHomeEnergyMonitorNotificationMessage> GetAddHomeEnergyMonitorNotificationMessageArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHomeEnergyMonitorNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHomeEnergyMonitorNotificationMessage> TryGetAddHomeEnergyMonitorNotificationMessageArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHomeEnergyMonitorNotificationMessageFromElement);

	#endregion Serializer/Deserializer
}
#endregion XmlSerializer
