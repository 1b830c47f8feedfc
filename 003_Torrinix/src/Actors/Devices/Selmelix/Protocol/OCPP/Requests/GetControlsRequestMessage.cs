/*
 * Defines the message that carries a GetControls request for one device actor and converts it to
 * and from JSON and XML. It is built either from a correlating message, an actor id and an
 * IGetControlsRequest, or by parsing, where the inner request is read from "request" before the
 * base reads the shared fields. JSON output and record equality, hashing and printing are left to
 * the base. XML output wraps the base-written content in an element in the 2030.5 namespace.
 * ToNotification pairs the request with a response as a GetControlsNotificationMessage for a
 * target actor.
 */
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using Torrinix.Actors.Devices.Requests;
using Torrinix.Messaging;
using System;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

[XmlType( TypeName = "GetControlsRequestMessage", Namespace = "urn:ieee:std:2030.5:ns" )]
public sealed record GetControlsRequestMessage : DeviceRequestMessage<IGetControlsRequest>, IGetControlsRequestMessage
{
	/// <summary>
	/// Returning this exact type makes record equality treat it as different from any other
	/// DeviceRequestMessage record with the same field values.
	/// </summary>
	protected override Type EqualityContract => typeof( GetControlsRequestMessage );

	public GetControlsRequestMessage( IMessage correlation, Guid actorId, IGetControlsRequest request, RequestSource? source = null ) : base( correlation, actorId, request, source ) { }

	/// <summary>
	/// The "request" property is decoded into an IGetControlsRequest first, and the whole element
	/// then goes to the base to fill the outer fields.
	/// </summary>
	internal GetControlsRequestMessage( JsonElement json ) : base( json.GetGetControlsRequest( "request" ), json ) { }

	/// <summary>
	/// The inner request is looked up with defaultPrefix, so that
	/// element resolves the same way as the outer fields.
	/// </summary>
	internal GetControlsRequestMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) : base( xmlElement.GetGetControlsRequestFromElement( "request", defaultPrefix, nsmgr ), xmlElement, defaultPrefix, nsmgr ) { }

	public override void ToJson( Utf8JsonWriter writer ) => base.ToJson( writer );

	public override async ValueTask ToXmlAsync( XmlWriter writer )
	{
		// XmlWriter only accepts attributes right after a start tag, so attributes must be written
		// before child elements.
		await writer.WriteStartElementAsync( null, "GetControlsRequestMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
		await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
		await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
		await writer.WriteEndElementAsync().ConfigureAwait( false );
	}

	/// <summary>
	/// This fixed string is emitted as "_t" in both formats and names the concrete message kind in
	/// serialized output.
	/// </summary>
	[JsonPropertyName( "_t" ), XmlElement( "_t" )]
	public override string Type => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/GetControls";

	/// <summary>
	/// The notification holds this request, the response and the target actor id.
	/// </summary>
	protected internal override NotificationMessage ToNotification( IResponseMessage response, Guid targetActorId ) => new GetControlsNotificationMessage( this, response, targetActorId );

	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append( "GetControlsRequestMessage" );
		builder.Append( " { " );
		// PrintMembers returns true only when it wrote members, so the space before '}' appears
		// only then. With no members the result is "GetControlsRequestMessage { }".
		if( PrintMembers( builder ) )
			builder.Append( ' ' );
		builder.Append( '}' );
		return builder.ToString();
	}

	protected override bool PrintMembers( StringBuilder builder ) => base.PrintMembers( builder );

	public override int GetHashCode() => base.GetHashCode();

	/// <summary>
	/// The reference check returns early for the same instance; otherwise the base comparison
	/// decides, including the EqualityContract check.
	/// </summary>
	public bool Equals( GetControlsRequestMessage? other ) => ReferenceEquals( this, other ) || base.Equals( other );

	/// <summary>
	/// Copy constructor used by `with` expressions; the base copies the inherited state.
	/// </summary>
	GetControlsRequestMessage( GetControlsRequestMessage original ) : base( original ) { }
}
