using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Microsoft.Extensions.Logging;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

public static class SelmelixGetForecastNotificationMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetForecastNotificationMessage GetSelmelixGetForecastNotificationMessage(this JsonElement element) => new (element);
    
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetForecastNotificationMessage GetSelmelixGetForecastNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetSelmelixGetForecastNotificationMessage);
	
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetForecastNotificationMessage TryGetSelmelixGetForecastNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetSelmelixGetForecastNotificationMessage);
    
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetForecastNotificationMessage> GetSelmelixGetForecastNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetSelmelixGetForecastNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetForecastNotificationMessage> GetSelmelixGetForecastNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetSelmelixGetForecastNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetForecastNotificationMessage> TryGetSelmelixGetForecastNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetSelmelixGetForecastNotificationMessage);
	
}

public static class SelmelixGetForecastNotificationMessageXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetForecastNotificationMessage GetSelmelixGetForecastNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		new (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetForecastNotificationMessage? GetSelmelixGetForecastNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.GetObjectFromElement<global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetForecastNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetForecastNotificationMessageFromElement);
	
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetForecastNotificationMessage? TryGetSelmelixGetForecastNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.TryGetObjectFromElement<global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetForecastNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetForecastNotificationMessageFromElement);
	
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetForecastNotificationMessage> GetSelmelixGetForecastNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.GetObjectArrayFromElement<global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetForecastNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetForecastNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetForecastNotificationMessage> TryGetSelmelixGetForecastNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.TryGetObjectArrayFromElement<global::Torrinix.Actors.Devices.Selmelix.Requests.SelmelixGetForecastNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetForecastNotificationMessageFromElement);
}
