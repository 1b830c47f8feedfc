namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

public static class LogStatusNotificationRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogStatusNotificationRequest GetLogStatusNotificationRequest(this JsonElement element)
        => new LogStatusNotificationRequest(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogStatusNotificationRequest GetLogStatusNotificationRequest(this JsonElement element, string propertyName)
        => element.GetObject<LogStatusNotificationRequest>(propertyName, GetLogStatusNotificationRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogStatusNotificationRequest? TryGetLogStatusNotificationRequest(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetLogStatusNotificationRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LogStatusNotificationRequest> GetLogStatusNotificationRequestArray(this JsonElement element)
        => element.GetObjectArray(GetLogStatusNotificationRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LogStatusNotificationRequest> GetLogStatusNotificationRequestArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetLogStatusNotificationRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LogStatusNotificationRequest>? TryGetLogStatusNotificationRequestArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetLogStatusNotificationRequest);

}

public static class LogStatusNotificationRequestXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogStatusNotificationRequest GetLogStatusNotificationRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new LogStatusNotificationRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogStatusNotificationRequest GetLogStatusNotificationRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLogStatusNotificationRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static LogStatusNotificationRequest? TryGetLogStatusNotificationRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLogStatusNotificationRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LogStatusNotificationRequest> GetLogStatusNotificationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLogStatusNotificationRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<LogStatusNotificationRequest>? TryGetLogStatusNotificationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLogStatusNotificationRequestFromElement);

}
