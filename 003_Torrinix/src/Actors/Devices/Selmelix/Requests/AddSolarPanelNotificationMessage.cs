/*
 * Represents the notification produced from an add-solar-panel request and its response, addressed
 * to a target actor and carrying the request's ISolarPanelDefinition as its payload. It is built
 * from a live request and response pair, or rebuilt from JSON or XML, where the definition sits
 * under "request" and the base class reads the remaining fields. Writing, equality, hashing and
 * member printing all defer to the base; this type adds only its own XML element name, the
 * RequestType string and EqualityContract.
 */
using Torrinix.Messaging;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Text.Json;
using Torrinix.Actors.Devices.SolarPanels;
using Torrinix.Text.Json;
using System.Text;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddSolarPanelNotificationMessage" )]
public sealed record AddSolarPanelNotificationMessage : NotificationMessage< ISolarPanelDefinition >, IEquatable< AddSolarPanelNotificationMessage >
{
    protected override Type EqualityContract => typeof(AddSolarPanelNotificationMessage);

    /// <summary>
    /// Passes request.Request to the base as the payload, so the notification holds the same
    /// definition that the request carried.
    /// </summary>
    public AddSolarPanelNotificationMessage( IAddSolarPanelRequestMessage request, IResponseMessage response, Guid targetActorId )
        : base( request, request.Request, response, targetActorId ) {}

    internal AddSolarPanelNotificationMessage( JsonElement json )
        : base( json.GetSolarPanelDefinition( "request" ), json ) {}

    /// <summary>
    /// The "request" child is looked up with an empty prefix rather than defaultPrefix, while the
    /// base receives defaultPrefix for the other fields.
    /// </summary>
    internal AddSolarPanelNotificationMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
        : base( xmlElement.GetSolarPanelDefinitionFromElement( "request", "", nsmgr ), xmlElement, defaultPrefix, nsmgr ) {}

    /// <inheritdoc />
    public override void ToJson( Utf8JsonWriter writer ) => base.ToJson( writer );

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync( XmlWriter writer )
    {
        await writer.WriteStartElementAsync( null, "AddSolarPanelNotificationMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
        await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    /// <inheritdoc />
    [JsonPropertyName( "_rt" )]
    [XmlElement( "_rt" )]
    public override string RequestType => "Actors/Devices/Selmelix/Requests/AddSolarPanel";

    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append( "AddSolarPanelNotificationMessage" );
        sb.Append( " { " );
        // The space is added only when PrintMembers reports that it wrote members, so output reads
        // "{ X = 1 }" when there are members and "{ }" when there are none.
        if( PrintMembers( sb ) ) sb.Append( ' ' );
        sb.Append( '}' );
        return sb.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers( StringBuilder builder ) => base.PrintMembers( builder );

    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals( AddSolarPanelNotificationMessage? other ) => ReferenceEquals( this, other ) || base.Equals( other );

    private AddSolarPanelNotificationMessage( AddSolarPanelNotificationMessage original ) : base( original ) {}
}
