/*
 * Defines the record that carries an update of an HES application to an actor, plus JSON and XML
 * extension readers shaped like those of the update notification. Its payload type is
 * IAddHesApplicationRequest, so both deserializing constructors parse the "request" child with the
 * add-request readers. They then pass the remaining element to RequestMessage. Once a response
 * exists, ToNotification turns the message into an UpdateHesApplicationNotificationMessage whose
 * "_rt" repeats this record's "_t". On output, ToJson is entirely the base's, and ToXmlAsync wraps
 * the base output in a namespaced element.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

#nullable enable

namespace Torrinix.Actors.HesApplications.Requests;

[XmlType(Namespace = @"urn:ieee:std:2030.5:ns", TypeName = @"UpdateHesApplicationRequestMessage")]
public sealed record UpdateHesApplicationRequestMessage : RequestMessage<IAddHesApplicationRequest>, IUpdateHesApplicationRequestMessage
{
    /// <summary>
    /// Reporting this exact type keeps an update message unequal to an add message with the same
    /// base data, since both derive from RequestMessage&lt;IAddHesApplicationRequest&gt;.
    /// </summary>
    protected override Type EqualityContract => typeof(UpdateHesApplicationRequestMessage);

    /// <summary>
    /// source defaults to null when the caller leaves it out. All four values go to the base
    /// unchanged.
    /// </summary>
    public UpdateHesApplicationRequestMessage(IMessage correlation, Guid actorId, IAddHesApplicationRequest request, RequestSource? source = null)
        : base(correlation, actorId, request, source)
    {
    }

#pragma warning disable CS8618

    /// <summary>
    /// The "request" property is parsed first as an add request. The same element then goes to the
    /// base, which reads every other field.
    /// </summary>
    internal UpdateHesApplicationRequestMessage(System.Text.Json.JsonElement json) 
        : base(json.GetAddHesApplicationRequest(@"request"), json)
    {
    }

#pragma warning restore CS8618

#pragma warning disable CS8618

    /// <summary>
    /// The "request" child is looked up with defaultPrefix, as are the remaining fields read by
    /// the base. Both lookups use the same namespace manager.
    /// </summary>
    internal UpdateHesApplicationRequestMessage(global::System.Xml.XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) 
        : base(xmlElement.GetAddHesApplicationRequestFromElement(@"request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

#pragma warning restore CS8618

    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async System.Threading.Tasks.ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
    {
        // Start, attributes, elements and end must keep this order. XmlWriter rejects attributes
        // after child content, and the end call closes the element opened here.
        await writer.WriteStartElementAsync(null, @"UpdateHesApplicationRequestMessage", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// This "_t" string is the value the update notification reports as its "_rt".
    /// </summary>
    [JsonPropertyName(@"_t")]
    [global::System.Xml.Serialization.XmlElement(@"_t")]
    public override string Type => @"Actors/HesApplications/Requests/UpdateHesApplication";

    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        // Passing this works because the notification constructor takes
        // IUpdateHesApplicationRequestMessage, which this record implements.
        return new UpdateHesApplicationNotificationMessage(this, response, targetActorId);
    }
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(@"UpdateHesApplicationRequestMessage");
        builder.Append(" { ");
        // If PrintMembers writes nothing and returns false, the result is
        // "UpdateHesApplicationRequestMessage { }". Otherwise the members are followed by one
        // space before the brace.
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

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    public bool Equals(UpdateHesApplicationRequestMessage? other)
    {    
        // The reference check short-circuits. Otherwise base equality, which includes
        // EqualityContract, decides.
        return (object)this == other || base.Equals(other);
    }

    /// <summary>
    /// Record copy constructor, used by with-expressions to clone the base state.
    /// </summary>
    private UpdateHesApplicationRequestMessage(UpdateHesApplicationRequestMessage original) : base(original)
    {
    }
};

/// <summary>
/// JsonSerializer support for UpdateHesApplicationRequestMessage.
/// </summary>
public static class UpdateHesApplicationRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesApplicationRequestMessage GetUpdateHesApplicationRequestMessage(this System.Text.Json.JsonElement element)
    {
        // Builds the message from the whole element through the internal JSON constructor. The
        // other JSON helpers pass this method as their factory.
        return new UpdateHesApplicationRequestMessage(element);
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesApplicationRequestMessage GetUpdateHesApplicationRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Finds propertyName and builds the message from that child through GetObject.
        return element.GetObject(propertyName, GetUpdateHesApplicationRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesApplicationRequestMessage? TryGetUpdateHesApplicationRequestMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Same lookup through TryGetObject, with a nullable result for when no message is
        // produced.
        return element.TryGetObject(propertyName, GetUpdateHesApplicationRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateHesApplicationRequestMessage?> GetUpdateHesApplicationRequestMessageArray(this System.Text.Json.JsonElement element)
    {
        // Treats the element itself as the array and converts each item with the factory. Items
        // are typed nullable.
        return element.GetObjectArray(GetUpdateHesApplicationRequestMessage);
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateHesApplicationRequestMessage?> GetUpdateHesApplicationRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetUpdateHesApplicationRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateHesApplicationRequestMessage>? TryGetUpdateHesApplicationRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Here the list may be null while its items are not, the reverse of the Get array
        // overloads.
        return element.TryGetObjectArray(propertyName, GetUpdateHesApplicationRequestMessage);
    }

}

/// <summary>
/// XmlSerializer support for UpdateHesApplicationRequestMessage.
/// </summary>
public static class UpdateHesApplicationRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesApplicationRequestMessage GetUpdateHesApplicationRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Omitted arguments fall back to the prefix "ns" and to a manager from
        // DefaultNamespaceManager binding "ns" to the 2030.5 namespace. The constructor then
        // passes both to the "request" lookup and to the base.
        return new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"));
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesApplicationRequestMessage GetUpdateHesApplicationRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Defaults are resolved once, before the named child is located, and the overload without
        // a property name serves as the factory.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetUpdateHesApplicationRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesApplicationRequestMessage? TryGetUpdateHesApplicationRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Try form of the named lookup. The regular and verbatim namespace literals in this class
        // are the same string.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateHesApplicationRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateHesApplicationRequestMessage> GetUpdateHesApplicationRequestMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Array counterpart of the named lookup, with the same factory and defaults.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetUpdateHesApplicationRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateHesApplicationRequestMessage>? TryGetUpdateHesApplicationRequestMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Try form of the array lookup, so the returned list may be null.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateHesApplicationRequestMessageFromElement);
    }

}
