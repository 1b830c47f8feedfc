/*
 * Extension methods that read AddCSIPAggregatorRequestMessage from XML and JSON. Each XML method
 * substitutes prefix "ns" when none is given, and builds a namespace manager for
 * "urn:ieee:std:2030.5:ns" only when the caller passes none. It then either constructs the message
 * from the element itself or passes the single-element reader as allocator to the shared property,
 * optional and array helpers. The JSON methods offer the same forms and build each message through
 * the JsonElement constructor, with no namespace handling.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Utilities.Requests;

/// <summary>
/// A missing defaultPrefix becomes "ns", both for the constructor and for any manager built here.
/// If a manager is passed without a prefix, "ns" is still passed alongside that manager.
/// </summary>
public static class AddCSIPAggregatorRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddCSIPAggregatorRequestMessage GetAddCSIPAggregatorRequestMessageFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Treats xmlElement as the request element itself; to read a child element, use the
        // overloads that take propertyName.
        return new AddCSIPAggregatorRequestMessage(
            xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(
                defaultPrefix: defaultPrefix ?? "ns",
                defaultNamespace: "urn:ieee:std:2030.5:ns"));
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddCSIPAggregatorRequestMessage GetAddCSIPAggregatorRequestMessageFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Required form for a named child: its result is declared non-nullable, unlike the TryGet
        // form below, whose result is declared nullable.
        return xmlElement.GetObjectFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(
                defaultPrefix: defaultPrefix ?? "ns",
                defaultNamespace: "urn:ieee:std:2030.5:ns"),
            allocator: GetAddCSIPAggregatorRequestMessageFromElement);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddCSIPAggregatorRequestMessage? TryGetAddCSIPAggregatorRequestMessageFromElement(this XmlElement xmlElement, 
        string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(
                defaultPrefix: defaultPrefix ?? "ns",
                defaultNamespace: "urn:ieee:std:2030.5:ns"),
            allocator: GetAddCSIPAggregatorRequestMessageFromElement);
    }
    
    /// <summary>
    /// List forms return an IReadOnlyList of the messages under propertyName; only the Try form is
    /// declared to allow a null result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddCSIPAggregatorRequestMessage> GetAddCSIPAggregatorRequestMessageArrayFromElement(this XmlElement xmlElement, 
        string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(
                defaultPrefix: defaultPrefix ?? "ns",
                defaultNamespace: "urn:ieee:std:2030.5:ns"),
            allocator: GetAddCSIPAggregatorRequestMessageFromElement);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddCSIPAggregatorRequestMessage>? TryGetAddCSIPAggregatorRequestMessageArrayFromElement(this XmlElement xmlElement, 
        string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr  ?? xmlElement.DefaultNamespaceManager(
                defaultPrefix: defaultPrefix ?? "ns",
                defaultNamespace: "urn:ieee:std:2030.5:ns"),
            allocator: GetAddCSIPAggregatorRequestMessageFromElement);
    }
    

}

/// <summary>
/// JSON needs no prefix or namespace manager, so each method forwards either to the JsonElement
/// constructor or to the shared object helpers with that constructor wrapper as allocator.
/// </summary>
public static class AddCSIPAggregatorRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddCSIPAggregatorRequestMessage GetAddCSIPAggregatorRequestMessage(this JsonElement element)
    {
        return new AddCSIPAggregatorRequestMessage(element);
    }
        
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddCSIPAggregatorRequestMessage GetAddCSIPAggregatorRequestMessage(this JsonElement element, string propertyName)
    {
        return element.GetObject(
            propertyName: propertyName,
            allocator: GetAddCSIPAggregatorRequestMessage);
    }
        
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddCSIPAggregatorRequestMessage? TryGetAddCSIPAggregatorRequestMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(
            propertyName: propertyName,
            allocator: GetAddCSIPAggregatorRequestMessage);
    }
        
    /// <summary>
    /// This overload reads element itself as the array, while the one after it first selects
    /// propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddCSIPAggregatorRequestMessage> GetAddCSIPAggregatorRequestMessageArray(this JsonElement element)
    {
        return element.GetObjectArray(
            allocator: GetAddCSIPAggregatorRequestMessage
        );
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddCSIPAggregatorRequestMessage> GetAddCSIPAggregatorRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(
            propertyName: propertyName,
            allocator: GetAddCSIPAggregatorRequestMessage
        );
    }
        
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddCSIPAggregatorRequestMessage>? TryGetAddCSIPAggregatorRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(
            propertyName: propertyName,
            allocator: GetAddCSIPAggregatorRequestMessage
        );
    }
        
}
