/*
 * Wraps an IHesAppInstallationSuspendRequest payload in a RequestMessage tagged with the type
 * "Actors/Devices/Selmelix/Requests/SuspendHesAppInstallation". Parsing reads the payload from the
 * "request" member of the JSON object or XML element and passes the rest to the base. Output goes
 * through ToJson and ToXmlAsync. ToNotification pairs the request with a response as a
 * SuspendHesAppInstallationNotificationMessage. Equality, hashing and printing defer to the base
 * record, with EqualityContract fixed to this type.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SuspendHesAppInstallationRequestMessage" )]
public sealed record SuspendHesAppInstallationRequestMessage
  : RequestMessage<IHesAppInstallationSuspendRequest>
  ,   ISuspendHesAppInstallationRequestMessage
  ,   IEquatable<SuspendHesAppInstallationRequestMessage?>
{
    /// <summary>
    /// Because EqualityContract is fixed here, this record never equals another RequestMessage type
    /// that holds the same payload and base values.
    /// </summary>
    protected sealed override Type? EqualityContract => typeof( SuspendHesAppInstallationRequestMessage );

    /// <summary>
    /// The correlation message and the payload may be null. The source defaults to null when it is
    /// omitted.
    /// </summary>
    public SuspendHesAppInstallationRequestMessage
    (   IMessage? correlation
    ,   Guid actorId
    ,   IHesAppInstallationSuspendRequest? request
    ,   RequestSource?     source = default
    ) : base ( correlation, actorId, request, source ){}

    /// <summary>
    /// The payload is read from the "request" property as an argument to the base constructor. The
    /// whole element is then passed on so the base can read the remaining members.
    /// </summary>
    internal SuspendHesAppInstallationRequestMessage ( JsonElement json ) 
    	:   base 
    		(   json.GetHesAppInstallationSuspendRequest( "request" )
    		,   json
    		) {}

    /// <summary>
    /// The request child is looked up with defaultPrefix, as is the
    /// rest of the message.
    /// </summary>
    internal SuspendHesAppInstallationRequestMessage ( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) 
    	: 	base 
    		(   xmlElement.GetHesAppInstallationSuspendRequestFromElement ( "request", defaultPrefix, nsmgr )
    		,   xmlElement
    		,   defaultPrefix
    		,   nsmgr 
    		) {}

    public sealed override void ToJson( Utf8JsonWriter writer ) => base.ToJson( writer );

    /// <summary>
    /// Attributes must be written before child elements, since XmlWriter rejects attributes once
    /// element content has begun.
    /// </summary>
    public sealed override async ValueTask ToXmlAsync( XmlWriter writer ) {
            await writer.WriteStartElementAsync( null, "SuspendHesAppInstallationRequestMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
            await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
            await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
            await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    [JsonPropertyName( "_t" )]
    [XmlElement( "_t" )]
    public sealed override string Type => "Actors/Devices/Selmelix/Requests/SuspendHesAppInstallation";

    /// <summary>
    /// Passes this request instance, together with the response and the target actor id, to the
    /// notification constructor.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage? response, Guid targetActorId) => new SuspendHesAppInstallationNotificationMessage(this, response, targetActorId);

    public override string ToString() {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append( "SuspendHesAppInstallationRequestMessage" );
            stringBuilder.Append( " { " );
            if ( PrintMembers( stringBuilder ) ) {
                stringBuilder.Append( ' ' );
            }
            stringBuilder.Append( '}' );
            return stringBuilder.ToString();
    }

    protected sealed override bool PrintMembers( StringBuilder builder ) => base.PrintMembers( builder );

    public sealed override int GetHashCode()
        => base.GetHashCode();

    /// <summary>
    /// Returns early when both references are the same instance; otherwise the base record's
    /// equality decides.
    /// </summary>
    public bool Equals( SuspendHesAppInstallationRequestMessage? other )
        => ReferenceEquals( this, other ) || base.Equals( other );

    /// <summary>
    /// A with expression copies the record through this constructor. It only forwards to the base
    /// copy constructor, since the type declares no fields of its own.
    /// </summary>
    private SuspendHesAppInstallationRequestMessage ( SuspendHesAppInstallationRequestMessage original ) 
    	:	base ( original ){}
}
