/*
 * Provides extension methods that read HeartbeatRequestMessage values from JSON and XML elements,
 * as one value or a list, from the element itself or from a named property. Only the two
 * single-element readers call a constructor. Every other method passes one of them as a factory to
 * the shared object and array helpers, so a change to how one value is built reaches all variants.
 * The XML readers substitute ns and the element's default namespace manager when those arguments
 * are null.
 */
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.ClientApplications.Requests;

/// <summary>
/// Every value these methods return is built by new HeartbeatRequestMessage(element).
/// </summary>
public static class HeartbeatRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatRequestMessage GetHeartbeatRequestMessage(this JsonElement element)
    {
        return new HeartbeatRequestMessage(element);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatRequestMessage GetHeartbeatRequestMessage(this JsonElement element, string propertyName)
    {
        // The property lookup is left to GetObject; this method only supplies how each value found
        // is turned into a request.
        return element.GetObject(propertyName, GetHeartbeatRequestMessage);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatRequestMessage? TryGetHeartbeatRequestMessage(this JsonElement element, string propertyName)
    {
        // The return is nullable, so a caller must be ready for null instead of a request.
        return element.TryGetObject(propertyName, GetHeartbeatRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatRequestMessage> GetHeartbeatRequestMessageArray(this JsonElement element)
    {
        // Reads the element itself as an array, with each entry built by the single-element
        // reader.
        return element.GetObjectArray(GetHeartbeatRequestMessage);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatRequestMessage> GetHeartbeatRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetHeartbeatRequestMessage);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatRequestMessage>? TryGetHeartbeatRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetHeartbeatRequestMessage);
    }

}
/// <summary>
/// Mirrors the JSON readers, except that each value is built through the XML constructor with a
/// prefix and a namespace manager.
/// </summary>
public static class HeartbeatRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatRequestMessage GetHeartbeatRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = "ns", XmlNamespaceManager? nsmgr = null)
    {
        // Example of default substitution: GetHeartbeatRequestMessageFromElement(el, null, null)
        // constructs the request with prefix ns and el.DefaultNamespaceManager().
        return new HeartbeatRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatRequestMessage GetHeartbeatRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = "ns", XmlNamespaceManager? nsmgr = null)
    {
        // Defaults are resolved before the helper is called, so it receives a non-null prefix and
        // namespace manager.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHeartbeatRequestMessageFromElement);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatRequestMessage TryGetHeartbeatRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = "ns", XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHeartbeatRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatRequestMessage> GetHeartbeatRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = "ns", XmlNamespaceManager? nsmgr = null)
    {
        // The cast narrows the helper's list to HeartbeatRequestMessage items, all built by the
        // reader passed in.
        return (IReadOnlyList<HeartbeatRequestMessage>)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHeartbeatRequestMessageFromElement);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatRequestMessage>? TryGetHeartbeatRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = "ns", XmlNamespaceManager? nsmgr = null)
    {
        return (IReadOnlyList<HeartbeatRequestMessage>?)xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHeartbeatRequestMessageFromElement);
    }

}
