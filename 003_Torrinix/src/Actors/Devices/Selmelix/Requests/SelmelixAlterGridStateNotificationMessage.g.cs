using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// JSON Serialization for rt = "Actors/Devices/Selmelix/Requests/AlterGridState"
/// </summary>
public static class SelmelixAlterGridStateNotificationMessageJsonSerializer {
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixAlterGridStateNotificationMessage GetSelmelixAlterGridStateNotificationMessage(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixAlterGridStateNotificationMessage GetSelmelixAlterGridStateNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetSelmelixAlterGridStateNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixAlterGridStateNotificationMessage? TryGetSelmelixAlterGridStateNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetSelmelixAlterGridStateNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixAlterGridStateNotificationMessage> GetSelmelixAlterGridStateNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetSelmelixAlterGridStateNotificationMessage)!;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixAlterGridStateNotificationMessage> GetSelmelixAlterGridStateNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetSelmelixAlterGridStateNotificationMessage)!;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixAlterGridStateNotificationMessage>? TryGetSelmelixAlterGridStateNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetSelmelixAlterGridStateNotificationMessage);
}


/// <summary>
/// XML Serialization for rt = "Actors/Devices/Selmelix/Requests/AlterGridState" 
/// </summary>
public static class SelmelixAlterGridStateNotificationMessageXmlSerializer {
    private const string DefaultPrefix = "ns";
    private const string DefaultNamespace = "urn:ieee:std:2030.5:ns";

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixAlterGridStateNotificationMessage GetSelmelixAlterGridStateNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? DefaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultPrefix, DefaultNamespace));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixAlterGridStateNotificationMessage GetSelmelixAlterGridStateNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? DefaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultPrefix, DefaultNamespace), GetSelmelixAlterGridStateNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixAlterGridStateNotificationMessage? TryGetSelmelixAlterGridStateNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? DefaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultPrefix, DefaultNamespace), GetSelmelixAlterGridStateNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixAlterGridStateNotificationMessage> GetSelmelixAlterGridStateNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? DefaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultPrefix, DefaultNamespace), GetSelmelixAlterGridStateNotificationMessageFromElement)!;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixAlterGridStateNotificationMessage>? TryGetSelmelixAlterGridStateNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? DefaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultPrefix, DefaultNamespace), GetSelmelixAlterGridStateNotificationMessageFromElement);
}
