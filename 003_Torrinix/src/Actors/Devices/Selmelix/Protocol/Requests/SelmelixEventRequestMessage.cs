/*
 * Defines the message that delivers a Selmelix event request to an actor, and the point where that
 * request becomes a notification. It is built from a correlation message, an actor id, the inner
 * request and an optional source. It can also be rebuilt from JSON or XML, which reads the nested
 * "request" child before the base reads the rest. Once a response exists, ToNotification wraps
 * this message, the response and a target actor id in a SelmelixEventNotificationMessage.
 * Serialization, equality, hashing and printing all defer to the base record.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

[XmlType("SelmelixEventRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixEventRequestMessage : GrainRequestMessage<ISelmelixEventRequest>, ISelmelixEventRequestMessage, IEquatable<SelmelixEventRequestMessage>
{
    /// <summary>
    /// Returning this exact type keeps base record equality from matching an instance of another
    /// derived type with the same shared values.
    /// </summary>
    protected override Type EqualityContract => typeof( SelmelixEventRequestMessage );

    /// <summary>
    /// The source defaults to null, so callers can omit it when no request source applies.
    /// </summary>
    public SelmelixEventRequestMessage(IMessage correlation, Guid actorId, ISelmelixEventRequest request, RequestSource? source = null) : base( correlation, actorId, request, source )
    {
    }

    internal SelmelixEventRequestMessage(JsonElement json) : base( json.GetSelmelixEventRequest( "request" )!, json ) { }

    /// <summary>
    /// As in the notification message, the nested request is read with an empty prefix, and the
    /// caller's prefix is passed only to the base.
    /// </summary>
    internal SelmelixEventRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base( xmlElement.GetSelmelixEventRequestFromElement( "request", defaultPrefix: "", nsmgr: nsmgr )!, xmlElement, defaultPrefix, nsmgr )
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson( writer );
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The start element is written first, then its attributes, and only then its child
        // elements, because attributes cannot follow element content in an XmlWriter.
        await writer.WriteStartElementAsync( null, "SelmelixEventRequestMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait(false);
        await WriteXmlAttributesAsync( writer ).ConfigureAwait(false);
        await WriteXmlElementsAsync( writer ).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// This "_t" value is the same string the notification exposes as "_rt", which ties the request
    /// and its notification to one request kind.
    /// </summary>
    [JsonPropertyName("_t"), XmlElement("_t")] public override string Type => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixEvent";

    /// <summary>
    /// The notification constructor takes this message and pulls request.Request from it, so the
    /// inner request reaches the notification unchanged.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new SelmelixEventNotificationMessage( this, response, targetActorId );
    }

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append( "SelmelixEventRequestMessage" );
        builder.Append( " { " );
        // A space is appended only when members were printed, giving "SelmelixEventRequestMessage {
        // }" when there are none.
        if (PrintMembers( builder ))
        {
            builder.Append( ' ' );
        }
        builder.Append( '}' );
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers( builder );
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public bool Equals(SelmelixEventRequestMessage? other)
    {
        return ReferenceEquals( this, other ) || base.Equals( other );
    }

    private SelmelixEventRequestMessage(SelmelixEventRequestMessage original) : base( original ) { }
}
