/*
 * Builds and serializes the notification for a Selmelix historical-data request. It carries the
 * originating request, an optional response and a target actor id, and hands those values, along
 * with all parsing and writing, to NotificationMessage. JSON and XML parsing come in through the
 * internal constructors, which the two serializer classes below call. Output goes through ToJson
 * and ToXmlAsync. Equality, hashing and printing defer to the base record, with EqualityContract
 * fixed to this type.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixGetHistoricalDataNotificationMessage" )]
public sealed record SelmelixGetHistoricalDataNotificationMessage
  : NotificationMessage
  ,   IEquatable<SelmelixGetHistoricalDataNotificationMessage?>
{
    /// <summary>
    /// Record equality compares EqualityContract, so an instance never equals a different
    /// NotificationMessage record that happens to hold the same base values.
    /// </summary>
    protected sealed override Type? EqualityContract => typeof( SelmelixGetHistoricalDataNotificationMessage );

    public SelmelixGetHistoricalDataNotificationMessage
    (   ISelmelixGetHistoricalDataRequestMessage?         request
    ,   IResponseMessage?  response
    ,   Guid targetActorId
    ) : base ( request, response, targetActorId){}

    internal SelmelixGetHistoricalDataNotificationMessage ( JsonElement json ) : base ( json ) {}

    internal SelmelixGetHistoricalDataNotificationMessage ( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) 
    		: base ( xmlElement, defaultPrefix, nsmgr ) {}

    public sealed override void ToJson( Utf8JsonWriter writer ) => base.ToJson( writer );

    public sealed override async ValueTask ToXmlAsync( XmlWriter writer ) {
            // Attributes are written before child elements because XmlWriter accepts no attributes
            // once element content has started. The null prefix leaves the choice of prefix for
            // the 2030.5 namespace to the writer.
            await writer.WriteStartElementAsync( null, "SelmelixGetHistoricalDataNotificationMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
            await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
            await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
            await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    [JsonPropertyName( "_rt" )]
    [XmlElement( "_rt" )]
    public override string RequestType => "Actors/Devices/Selmelix/Requests/SelmelixGetHistoricalData";

    public override string ToString() {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append( "SelmelixGetHistoricalDataNotificationMessage" );
            stringBuilder.Append( " { " );
            // If PrintMembers writes nothing and returns false, the result is
            // "SelmelixGetHistoricalDataNotificationMessage { }"; otherwise a space separates the
            // last member from the closing brace.
            if ( PrintMembers( stringBuilder ) ) {
                stringBuilder.Append( ' ' );
            }
            stringBuilder.Append( '}' );
            return stringBuilder.ToString();
    }

    protected sealed override bool PrintMembers( StringBuilder builder ) => base.PrintMembers( builder );

    public sealed override int GetHashCode()
        => base.GetHashCode();

    public bool Equals( SelmelixGetHistoricalDataNotificationMessage? other )
        => ReferenceEquals( this, other ) || base.Equals( other );

    private SelmelixGetHistoricalDataNotificationMessage ( SelmelixGetHistoricalDataNotificationMessage original ) 
    		: base ( original ) {
    }
}
