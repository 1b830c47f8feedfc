/*
 * Provides JSON and XML reader extensions for RevokeTechnicianNotificationMessage, each of which
 * ends in the record's JsonElement or XmlElement constructor. In each class, one method builds a
 * message from the element itself. The other overloads pass that method as a factory to GetObject,
 * TryGetObject, the array helpers or their XmlElement counterparts, which first locate the named
 * property or child element. When no prefix or namespace manager is given, the XML readers default
 * the prefix to ns and the manager to the element's DefaultNamespaceManager.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Text.Json;
using Torrinix.Messaging;

namespace Torrinix.Actors.Sites.Requests;

/// <summary>
/// Extension methods for <see cref="RevokeTechnicianNotificationMessage"/> serialization.
/// </summary>
public static class RevokeTechnicianNotificationMessageJsonSerializer
{
    /// <summary>
    /// Calls the JSON constructor directly; every other JSON overload in this class reaches the
    /// message through this method.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static RevokeTechnicianNotificationMessage GetRevokeTechnicianNotificationMessage(this JsonElement element) => new RevokeTechnicianNotificationMessage(element);

    /// <summary>
    /// Reads the named property through GetObject, using the method above as the factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static RevokeTechnicianNotificationMessage GetRevokeTechnicianNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, RevokeTechnicianNotificationMessageJsonSerializer.GetRevokeTechnicianNotificationMessage);
    /// <summary>
    /// Same lookup through TryGetObject, with the same factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static RevokeTechnicianNotificationMessage TryGetRevokeTechnicianNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, RevokeTechnicianNotificationMessageJsonSerializer.GetRevokeTechnicianNotificationMessage);

    /// <summary>
    /// Treats this element itself as the array and builds each item with the factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<RevokeTechnicianNotificationMessage> GetRevokeTechnicianNotificationMessageArray(this JsonElement element) => element.GetObjectArray(RevokeTechnicianNotificationMessageJsonSerializer.GetRevokeTechnicianNotificationMessage);
    /// <summary>
    /// Reads the named property as an array through GetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<RevokeTechnicianNotificationMessage> GetRevokeTechnicianNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, RevokeTechnicianNotificationMessageJsonSerializer.GetRevokeTechnicianNotificationMessage);
    /// <summary>
    /// Try form of the named-array read, declared to return a nullable list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<RevokeTechnicianNotificationMessage>? TryGetRevokeTechnicianNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, RevokeTechnicianNotificationMessageJsonSerializer.GetRevokeTechnicianNotificationMessage);
}

/// <summary>
/// Extensions methods for <see cref="RevokeTechnicianNotificationMessage"/> serialization.
/// </summary>
public static class RevokeTechnicianNotificationMessageXmlSerializer
{
    /// <summary>
    /// Builds the message from the element itself. Before the constructor reads the children, a
    /// null defaultPrefix becomes ns and a null nsmgr becomes the element's
    /// DefaultNamespaceManager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RevokeTechnicianNotificationMessage GetRevokeTechnicianNotificationMessageFromElement(
        this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new RevokeTechnicianNotificationMessage(xmlElement,
            defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager());
    
    /// <summary>
    /// Finds the child named propertyName through GetObjectFromElement, applies the same defaults,
    /// and builds it with the overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RevokeTechnicianNotificationMessage GetRevokeTechnicianNotificationMessageFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName,
            defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager(), RevokeTechnicianNotificationMessageXmlSerializer.GetRevokeTechnicianNotificationMessageFromElement);
    
    /// <summary>
    /// Nullable variant that goes through TryGetObjectFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RevokeTechnicianNotificationMessage? TryGetRevokeTechnicianNotificationMessageFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName,
            defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager(), RevokeTechnicianNotificationMessageXmlSerializer.GetRevokeTechnicianNotificationMessageFromElement);
    
    /// <summary>
    /// Collects the items under propertyName into a list, building each one with the single-element
    /// overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RevokeTechnicianNotificationMessage> GetRevokeTechnicianNotificationMessageArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager(), RevokeTechnicianNotificationMessageXmlSerializer.GetRevokeTechnicianNotificationMessageFromElement);
    
    /// <summary>
    /// Try form of the list read, declared to return a nullable list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RevokeTechnicianNotificationMessage>? TryGetRevokeTechnicianNotificationMessageArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager(), RevokeTechnicianNotificationMessageXmlSerializer.GetRevokeTechnicianNotificationMessageFromElement);
}
