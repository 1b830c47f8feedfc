/*
 * Defines the notification that follows an answered Selmelix status-update request. It holds the
 * original request message, its inner request, the response and the target actor id, and it can be
 * rebuilt from JSON or XML and written back to either. The NotificationMessage base does the field
 * handling and equality. This type adds its XML element name, a fixed request-type tag and its own
 * equality contract.
 */
using System;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Text.Json;
using System.Linq;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using System.Xml.Schema;
using System.Text.Json.Serialization;
using Torrinix.Messaging;
using Torrinix.Actors.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;



[System.Xml.Serialization.XmlTypeAttribute( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixStatusUpdateNotificationMessage" )]
public sealed record SelmelixStatusUpdateNotificationMessage : NotificationMessage<ISelmelixStatusUpdateRequest>
{
    protected override Type EqualityContract => typeof( SelmelixStatusUpdateNotificationMessage );

    /// <summary>
    /// Passes both the request message and its inner Request to the base, so the notification keeps
    /// the envelope as well as the payload.
    /// </summary>
    public SelmelixStatusUpdateNotificationMessage( ISelmelixStatusUpdateRequestMessage request, IResponseMessage response, Guid targetActorId ) : base( request, request.Request, response, targetActorId ) { }

    internal SelmelixStatusUpdateNotificationMessage( JsonElement json ) : base( request: json.GetSelmelixStatusUpdateRequest( "request" ), json ) { }

    /// <summary>
    /// Reads the inner "request" child with an empty prefix, while the base receives defaultPrefix
    /// for the rest of the element.
    /// </summary>
    internal SelmelixStatusUpdateNotificationMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) : base( request: xmlElement.GetSelmelixStatusUpdateRequestFromElement( "request", "", nsmgr ), xmlElement, defaultPrefix, nsmgr ) { }

    public override void ToJson( Utf8JsonWriter writer ) => base.ToJson( writer );

    public override async ValueTask ToXmlAsync( XmlWriter writer )
    {
        await writer.WriteStartElementAsync( null, "SelmelixStatusUpdateNotificationMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
        // Attributes are written before child elements because XmlWriter does not accept
        // attributes once element content has started.
        await WriteXmlAttributesAsync( writer: writer ).ConfigureAwait( false );
        await WriteXmlElementsAsync( writer: writer ).ConfigureAwait( false );
        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    [JsonPropertyName( "_rt" )]
    [XmlElement( "_rt" )]
    public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStatusUpdate";

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append( "SelmelixStatusUpdateNotificationMessage" );
        builder.Append( " { " );
        if ( PrintMembers( builder ) )
            builder.Append( ' ' );
        builder.Append( '}' );
        return builder.ToString();
    }

    protected override bool PrintMembers( StringBuilder builder )
    {
        return base.PrintMembers( builder );
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public bool Equals(SelmelixStatusUpdateNotificationMessage? other)
    {
        // Identical references return true without comparing members; every other case, null
        // included, is decided by the base type's Equals.
        return ReferenceEquals( this, other ) || base.Equals( (NotificationMessage<ISelmelixStatusUpdateRequest>?)other );
    }

    private SelmelixStatusUpdateNotificationMessage( SelmelixStatusUpdateNotificationMessage original ) : base( original ) { }
}
