/*
 * Represents the notification built from a Selmelix event request once a response to it exists, so
 * it can travel between actors as JSON or XML. The public constructor takes the request message,
 * the response and the target actor id. The internal constructors rebuild the same record from
 * JSON or XML: each reads the nested "request" child first and then lets the base read the rest.
 * ToJson and ToXmlAsync write it back out, and equality, hashing and printing all defer to the
 * base record.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

[XmlType("SelmelixEventNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixEventNotificationMessage : NotificationMessage<ISelmelixEventRequest>, IEquatable<SelmelixEventNotificationMessage>
{
    /// <summary>
    /// Returning this exact type makes base record equality treat an instance of any other derived
    /// type as unequal, even when the shared values match.
    /// </summary>
    protected override Type EqualityContract => typeof( SelmelixEventNotificationMessage );

    /// <summary>
    /// The base receives both the wrapping request message and its inner request.Request as
    /// separate arguments, so the inner payload is held alongside the message it came in.
    /// </summary>
    public SelmelixEventNotificationMessage(ISelmelixEventRequestMessage request, IResponseMessage response, Guid targetActorId) : base( request, request.Request, response, targetActorId )
    {
    }

    internal SelmelixEventNotificationMessage(JsonElement json) : base( json.GetSelmelixEventRequest( "request" )!, json ) { }

    /// <summary>
    /// The nested request is looked up with an empty prefix and the caller's manager, while the
    /// caller's prefix goes only to the base constructor.
    /// </summary>
    internal SelmelixEventNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base( xmlElement.GetSelmelixEventRequestFromElement( "request", defaultPrefix: "", nsmgr: nsmgr )!, xmlElement, defaultPrefix, nsmgr )
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson( writer );
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes are written before child elements because an XmlWriter cannot add attributes
        // to an element once its content has started.
        await writer.WriteStartElementAsync( null, "SelmelixEventNotificationMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait(false);
        await WriteXmlAttributesAsync( writer ).ConfigureAwait(false);
        await WriteXmlElementsAsync( writer ).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("_rt"), XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixEvent";

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append( "SelmelixEventNotificationMessage" );
        builder.Append( " { " );
        // A space is appended only when members were printed, so an empty record prints as
        // "SelmelixEventNotificationMessage { }".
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

    public bool Equals(SelmelixEventNotificationMessage? other)
    {
        return ReferenceEquals( this, other ) || base.Equals( other );
    }

    /// <summary>
    /// Record copy constructor used by with-expressions; it copies only what the base holds, since
    /// this record declares no fields of its own.
    /// </summary>
    private SelmelixEventNotificationMessage(SelmelixEventNotificationMessage original) : base( original ) { }
}
