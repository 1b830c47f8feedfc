/*
 * Extension methods that build AddTransformerNotificationMessage instances from System.Text.Json
 * elements and from XML elements. Each method ends in one of two construction points: the
 * JsonElement constructor, or the XmlElement constructor that takes a prefix and a namespace
 * manager. The remaining overloads hand that construction method to a shared Torrinix helper,
 * which works from a named property or child element, or from an array of them. On the XML side
 * the defaults are filled in before delegating: a null prefix becomes "ns", and a null manager
 * comes from the element itself.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

public static class AddTransformerNotificationMessageJsonSerializer
{
    /// <summary>
    /// This is the only JSON method that calls the constructor. Every other method in this class
    /// passes this method group as the factory delegate instead of constructing the message itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddTransformerNotificationMessage GetAddTransformerNotificationMessage(this JsonElement element) => new AddTransformerNotificationMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddTransformerNotificationMessage GetAddTransformerNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetAddTransformerNotificationMessage);

    /// <summary>
    /// Same shape as the required lookup above, but routed through TryGetObject. Its handling of an
    /// absent property is whatever that helper defines.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddTransformerNotificationMessage TryGetAddTransformerNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetAddTransformerNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddTransformerNotificationMessage> GetAddTransformerNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetAddTransformerNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddTransformerNotificationMessage> GetAddTransformerNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetAddTransformerNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddTransformerNotificationMessage> TryGetAddTransformerNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetAddTransformerNotificationMessage);
}


public static class AddTransformerNotificationMessageXmlSerializer
{
    /// <summary>
    /// Defaults are resolved here so the constructor never receives null. A null defaultPrefix
    /// becomes "ns", while an empty string passes through unchanged because ?? replaces only null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddTransformerNotificationMessage GetAddTransformerNotificationMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>  
        new AddTransformerNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// The prefix and manager are resolved before delegating. They go to GetObjectFromElement,
    /// which receives the single-element method above as its factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddTransformerNotificationMessage GetAddTransformerNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddTransformerNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddTransformerNotificationMessage TryGetAddTransformerNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddTransformerNotificationMessageFromElement);
    
    /// <summary>
    /// In the array form, one prefix and namespace manager are resolved once, before the call, and
    /// shared by every entry in the list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddTransformerNotificationMessage> GetAddTransformerNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddTransformerNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddTransformerNotificationMessage> TryGetAddTransformerNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddTransformerNotificationMessageFromElement);
}
