/*
 * Extension methods on XmlElement that build UpdateTariffNotificationMessage values from XML. Each
 * overload substitutes "ns" for a null prefix and xmlElement.DefaultNamespaceManager() for a null
 * manager before doing anything else. The element-only overload passes the element straight to the
 * message's XmlElement constructor. The others give that overload to generic helpers that locate a
 * named child, optionally via a Try variant, or a list of children.
 */
#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
namespace Torrinix.Actors.Tariffs.Requests;
/// <summary>
/// Default System.Xml.Serialization serializer for UpdateTariffNotificationMessage
/// </summary>
public static class UpdateTariffNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateTariffNotificationMessage GetUpdateTariffNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateTariffNotificationMessage GetUpdateTariffNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUpdateTariffNotificationMessageFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateTariffNotificationMessage TryGetUpdateTariffNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUpdateTariffNotificationMessageFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateTariffNotificationMessage> GetUpdateTariffNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUpdateTariffNotificationMessageFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateTariffNotificationMessage> TryGetUpdateTariffNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUpdateTariffNotificationMessageFromElement);
}
