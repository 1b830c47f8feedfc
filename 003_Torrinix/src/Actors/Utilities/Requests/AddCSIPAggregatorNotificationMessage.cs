/*
 * Defines a notification record for the add-CSIP-aggregator request type, plus extension methods
 * that read it from XML and JSON. The record adds no state to NotificationMessage: its constructor
 * requires an IAddCSIPAggregatorRequestMessage, its request-type tag is fixed, and its XML output
 * uses its own element name. The XML readers substitute prefix "ns", and a namespace manager for
 * the IEEE 2030.5 namespace, when the caller supplies none. They then either construct the message
 * from the element or pass a property lookup to the shared helpers, with this class's element
 * reader as allocator. The JSON readers offer the same direct, single, optional and array forms.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Xml;
using Torrinix.Messaging;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Utilities.Requests;

/// <summary>
/// Every method here resolves missing arguments the same way. A call with only an element uses
/// prefix "ns" with a manager built for "urn:ieee:std:2030.5:ns", while a caller-supplied nsmgr is
/// used as given and no default manager is built.
/// </summary>
public static class AddCSIPAggregatorNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddCSIPAggregatorNotificationMessage GetAddCSIPAggregatorNotificationMessageFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Parses xmlElement as the message element itself rather than looking for a child; the
        // resolved prefix and manager are handed to the constructor, which passes them on to the
        // base.
        return new AddCSIPAggregatorNotificationMessage(
            xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(
                defaultPrefix: defaultPrefix ?? "ns",
                defaultNamespace: "urn:ieee:std:2030.5:ns"));
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddCSIPAggregatorNotificationMessage GetAddCSIPAggregatorNotificationMessageFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Required form for a named child: its result is declared non-nullable, while the TryGet
        // variant below is declared to return a nullable message.
        return xmlElement.GetObjectFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(
                defaultPrefix: defaultPrefix ?? "ns",
                defaultNamespace: "urn:ieee:std:2030.5:ns"),
            allocator: GetAddCSIPAggregatorNotificationMessageFromElement);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddCSIPAggregatorNotificationMessage? TryGetAddCSIPAggregatorNotificationMessageFromElement(this XmlElement xmlElement, 
        string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(
                defaultPrefix: defaultPrefix ?? "ns",
                defaultNamespace: "urn:ieee:std:2030.5:ns"),
            allocator: GetAddCSIPAggregatorNotificationMessageFromElement);
    }
    
    /// <summary>
    /// List forms for the named property return an IReadOnlyList; only the Try counterpart below is
    /// declared to allow a null list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddCSIPAggregatorNotificationMessage> GetAddCSIPAggregatorNotificationMessageArrayFromElement(this XmlElement xmlElement, 
        string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(
                defaultPrefix: defaultPrefix ?? "ns",
                defaultNamespace: "urn:ieee:std:2030.5:ns"),
            allocator: GetAddCSIPAggregatorNotificationMessageFromElement);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddCSIPAggregatorNotificationMessage>? TryGetAddCSIPAggregatorNotificationMessageArrayFromElement(this XmlElement xmlElement, 
        string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr  ?? xmlElement.DefaultNamespaceManager(
                defaultPrefix: defaultPrefix ?? "ns",
                defaultNamespace: "urn:ieee:std:2030.5:ns"),
            allocator: GetAddCSIPAggregatorNotificationMessageFromElement);
    }
    

}

/// <summary>
/// JSON counterparts of the XML readers; no prefix or namespace manager is involved, and every
/// helper call passes the direct JsonElement reader as allocator.
/// </summary>
public static class AddCSIPAggregatorNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddCSIPAggregatorNotificationMessage GetAddCSIPAggregatorNotificationMessage(this JsonElement element)
    {
        return new AddCSIPAggregatorNotificationMessage(element);
    }
        
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddCSIPAggregatorNotificationMessage GetAddCSIPAggregatorNotificationMessage(this JsonElement element, string propertyName)
    {
        return element.GetObject(
            propertyName: propertyName,
            allocator: GetAddCSIPAggregatorNotificationMessage);
    }
        
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddCSIPAggregatorNotificationMessage? TryGetAddCSIPAggregatorNotificationMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(
            propertyName: propertyName,
            allocator: GetAddCSIPAggregatorNotificationMessage);
    }
        
    /// <summary>
    /// With no property name, this overload reads element itself as the array; the next overload
    /// selects propertyName first.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddCSIPAggregatorNotificationMessage> GetAddCSIPAggregatorNotificationMessageArray(this JsonElement element)
    {
        return element.GetObjectArray(
            allocator: GetAddCSIPAggregatorNotificationMessage
        );
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddCSIPAggregatorNotificationMessage> GetAddCSIPAggregatorNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(
            propertyName: propertyName,
            allocator: GetAddCSIPAggregatorNotificationMessage
        );
    }
        
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddCSIPAggregatorNotificationMessage>? TryGetAddCSIPAggregatorNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(
            propertyName: propertyName,
            allocator: GetAddCSIPAggregatorNotificationMessage
        );
    }
        
}

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddCSIPAggregatorNotificationMessage")]
public sealed record AddCSIPAggregatorNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Takes only the add-CSIP-aggregator request interface, so through this constructor the
    /// notification is always paired with that request type; the response and target actor id go to
    /// the base unchanged.
    /// </summary>
    public AddCSIPAggregatorNotificationMessage(IAddCSIPAggregatorRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
    {
    }

    
    /// <summary>
    /// Both deserializing constructors are internal and reached through the extension methods
    /// above; they read nothing themselves, since this record has no fields of its own.
    /// </summary>
    internal AddCSIPAggregatorNotificationMessage(JsonElement json) : base(json)
    {
    }
    
  
    internal AddCSIPAggregatorNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr): base(xmlElement, defaultPrefix, nsmgr)
    {
     
    }
 
    /// <summary>
    /// Having no fields beyond the base, this record's JSON output is exactly what the base writes.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }
    /// <summary>
    /// Only the element name differs from the base output. Attributes are written before child
    /// elements, as XmlWriter requires, and the child elements come from the inherited
    /// WriteXmlElementsAsync.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "AddCSIPAggregatorNotificationMessage", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <summary>
    /// Fixed request-type tag written under "_rt"; it is the same for every instance of this type,
    /// not per message.
    /// </summary>
    [JsonPropertyName("_rt")] 
    [XmlElement("_rt")] 
    public override string RequestType => "Actors/Utilities/Requests/AddCSIPAggregator";
    
    
    /// <summary>
    /// Produces "AddCSIPAggregatorNotificationMessage { ... }" from the base member list; the space
    /// before "}" is added only when PrintMembers returns true.
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("AddCSIPAggregatorNotificationMessage");
        builder.Append(" { ");   
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');   
        return builder.ToString();
    }
    
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }
    
    /// <summary>
    /// Hashing and equality defer to the base because this record holds no fields of its own, which
    /// keeps the two consistent with each other.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    
    public bool Equals(AddCSIPAggregatorNotificationMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }
    
    /// <summary>
    /// Copy constructor used by with-expressions; there is nothing to copy beyond what the base
    /// copies.
    /// </summary>
    private AddCSIPAggregatorNotificationMessage(AddCSIPAggregatorNotificationMessage original) : base(original)
    {
    }
    
}
