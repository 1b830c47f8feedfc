/*
 * Defines the notification that pairs a MeterValues request message with its response and
 * addresses it to a target actor. All fields are held by NotificationMessage. The JSON and XML
 * constructors hand the whole element to the base. This record adds only its own XML element name
 * and the fixed request-type string "_rt". Equality, hashing and printing defer to the base, and
 * EqualityContract keeps this type distinct.
 */
using Torrinix.Messaging;
using Torrinix.Actors.Devices.Requests;
using System;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

[XmlType( TypeName = "MeterValuesNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns" )]
public sealed record MeterValuesNotificationMessage : NotificationMessage, IEquatable<MeterValuesNotificationMessage>
{
	/// <summary>
	/// Pins record equality to this runtime type, so a different notification type with equal
	/// fields does not compare equal.
	/// </summary>
	protected override Type EqualityContract => typeof( MeterValuesNotificationMessage );

	/// <summary>
	/// Only an IMeterValuesRequestMessage is accepted, so the request inside this notification is
	/// always of the MeterValues kind.
	/// </summary>
	public MeterValuesNotificationMessage( IMeterValuesRequestMessage request, IResponseMessage response, Guid targetActorId ) : base( request, response, targetActorId ) { }

	internal MeterValuesNotificationMessage( JsonElement json ) : base( json ) { }

	internal MeterValuesNotificationMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) : base( xmlElement, defaultPrefix, nsmgr ) { }

	public override void ToJson( Utf8JsonWriter writer ) => base.ToJson( writer );

	public override async ValueTask ToXmlAsync( XmlWriter writer )
	{
		// The start element goes first, then attributes, then child elements, because XmlWriter
		// rejects attributes once element content has begun.
		await writer.WriteStartElementAsync( null, "MeterValuesNotificationMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
		await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
		await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
		await writer.WriteEndElementAsync().ConfigureAwait( false );
	}

	/// <summary>
	/// Serialized as "_rt" in both formats. It names the kind of request the notification answers,
	/// not the notification itself.
	/// </summary>
	[JsonPropertyName( "_rt" ), XmlElement( "_rt" )]
	public override string RequestType => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/MeterValues";

	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append( "MeterValuesNotificationMessage" );
		builder.Append( " { " );
		// The trailing space is added only when members were printed, giving
		// "MeterValuesNotificationMessage { }" when none are.
		if( PrintMembers( builder ) )
			builder.Append( ' ' );
		builder.Append( '}' );
		return builder.ToString();
	}

	protected override bool PrintMembers( StringBuilder builder ) => base.PrintMembers( builder );

	public override int GetHashCode() => base.GetHashCode();

	/// <summary>
	/// Same-instance checks end early; otherwise the base decides, including the EqualityContract
	/// comparison.
	/// </summary>
	public bool Equals( MeterValuesNotificationMessage? other ) => ReferenceEquals( this, other ) || base.Equals( other );

	/// <summary>
	/// Copy constructor used by `with` expressions.
	/// </summary>
	MeterValuesNotificationMessage( MeterValuesNotificationMessage original ) : base( original ) { }
}
