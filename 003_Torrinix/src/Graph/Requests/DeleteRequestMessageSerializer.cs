/*
 * Extension methods that turn JSON and XML trees into DeleteRequestMessage values. The two
 * single-element readers call the internal constructors, which in turn read the nested "request"
 * payload. The named-property and array methods pass those readers as delegates to the shared
 * object, array and Try helpers, so lookup and iteration happen in the helpers while parsing stays
 * in the constructors. The XML methods also fill in a default prefix and namespace manager before
 * reading.
 */
using System.Runtime.CompilerServices;

namespace Torrinix.Graph.Requests;

using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Graph.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

/// <summary>
/// JSON readers, built around GetDeleteRequestMessage(JsonElement) as the per-object reader.
/// </summary>
public static class DeleteRequestMessageJsonSerializer
{
    /// <summary>
    /// Calls the internal JsonElement constructor; the nullable return type only fits the delegate
    /// signature the helpers take.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeleteRequestMessage? GetDeleteRequestMessage(this JsonElement element) => new(element);
    /// <summary>
    /// GetObject receives the single-element reader as a method group and applies it to the value
    /// under propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeleteRequestMessage? GetDeleteRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetDeleteRequestMessage);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeleteRequestMessage? TryGetDeleteRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetDeleteRequestMessage);
    /// <summary>
    /// Treats the given element itself as the array and reads each item with the single-element
    /// reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeleteRequestMessage>? GetDeleteRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetDeleteRequestMessage);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeleteRequestMessage>? GetDeleteRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetDeleteRequestMessage);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeleteRequestMessage>? TryGetDeleteRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetDeleteRequestMessage);
}


/// <summary>
/// XML readers; a null defaultPrefix becomes "ns" and a null nsmgr becomes
/// xmlElement.DefaultNamespaceManager() in every method.
/// </summary>
public static class DeleteRequestMessageXmlSerializer
{
    /// <summary>
    /// For example, passing only the element gives new(xmlElement, "ns",
    /// xmlElement.DefaultNamespaceManager()), and the constructor then reads the nested request
    /// with an empty prefix.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeleteRequestMessage GetDeleteRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    /// <summary>
    /// The defaults are taken from the outer element and then handed to GetObjectFromElement
    /// together with the element reader for the named child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeleteRequestMessage GetDeleteRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDeleteRequestMessageFromElement);
    /// <summary>
    /// Identical defaults, but the lookup goes through TryGetObjectFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeleteRequestMessage?TryGetDeleteRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDeleteRequestMessageFromElement);
    /// <summary>
    /// Reads the repeated child named propertyName into a list, running the element reader once per
    /// item.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeleteRequestMessage>? GetDeleteRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDeleteRequestMessageFromElement);
    /// <summary>
    /// The Try array form, with the same default prefix and namespace manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeleteRequestMessage>? TryGetDeleteRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDeleteRequestMessageFromElement);
}
