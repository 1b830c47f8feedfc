/*
 * Wraps an IAddDeviceCertificateRequest addressed to an actor, with a correlation message and an
 * optional source. It can be built directly or from JSON or XML, where the nested "request"
 * payload is parsed first and the base then reads the shared fields. The "_t" type path matches
 * the notification's "_rt" path, and ToNotification pairs this request with a response to make an
 * AddDeviceCertificateNotificationMessage. The serializer extension classes call the internal
 * constructors.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Messaging;

namespace Torrinix.Principals.ServicePrincipals.Requests;

/// <summary>
/// Represents an add device certificate request message.
/// </summary>
[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddDeviceCertificateRequestMessage" )]
public sealed record AddDeviceCertificateRequestMessage
	: RequestMessage<IAddDeviceCertificateRequest>,
	  IAddDeviceCertificateRequestMessage
{
	/// <inheritdoc />
	protected override Type EqualityContract => typeof( AddDeviceCertificateRequestMessage );

	/// <summary>
	/// Initializes a new instance of the <see cref="AddDeviceCertificateRequestMessage"/> class.
	/// </summary>
	/// <param name="correlation">The correlation message.</param>
	/// <param name="actorId">The actor ID.</param>
	/// <param name="request">The request.</param>
	/// <param name="source">The request source.</param>
	public AddDeviceCertificateRequestMessage( IMessage correlation, Guid actorId, IAddDeviceCertificateRequest request, RequestSource? source = null )
		: base( correlation, actorId, request, source )
	{ }

	/// <summary>
	/// The payload must be parsed inside the base initializer because that is the only place to
	/// compute a base argument. It comes from the "request" property, and the base then reads the
	/// remaining fields from the same element.
	/// </summary>
	internal AddDeviceCertificateRequestMessage( JsonElement json )
		: base( json.GetAddDeviceCertificateRequest( "request" ), json )
	{ }

	/// <summary>
	/// The nested request is looked up with an empty prefix, while the base reads its own fields
	/// with the caller's defaultPrefix. Both use the same namespace manager.
	/// </summary>
	internal AddDeviceCertificateRequestMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
		: base( xmlElement.GetAddDeviceCertificateRequestFromElement( "request", "", nsmgr ), xmlElement, defaultPrefix, nsmgr )
	{ }

	/// <inheritdoc />
	public override void ToJson( Utf8JsonWriter writer )
		=> base.ToJson( writer );

	/// <inheritdoc />
	public override async ValueTask ToXmlAsync( XmlWriter writer )
	{
		// The element name and namespace match the XmlType attribute, so the output deserializes
		// back to this record.
		await writer.WriteStartElementAsync( null, "AddDeviceCertificateRequestMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
		await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
		// Child elements follow the attributes; XmlWriter rejects attributes once content has been
		// written.
		await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
		await writer.WriteEndElementAsync().ConfigureAwait( false );
	}

	/// <inheritdoc />
	[JsonPropertyName( "_t" ), XmlElement( "_t" )]
	public override string Type
		=> "Principals/ServicePrincipals/Requests/AddDeviceCertificate";

	/// <inheritdoc />
	protected internal override NotificationMessage ToNotification( IResponseMessage response, Guid targetActorId )
		=> new AddDeviceCertificateNotificationMessage( this, response, targetActorId );

	/// <inheritdoc />
	public override string ToString()
	{
		StringBuilder builder = new StringBuilder();
		builder.Append( "AddDeviceCertificateRequestMessage" );
		builder.Append( " { " );
		// The trailing space is added only when members were printed, so an empty body gives
		// "AddDeviceCertificateRequestMessage { }".
		if ( PrintMembers( builder ) )
		{
			builder.Append( ' ' );
		}
		builder.Append( '}' );
		return builder.ToString();
	}

	/// <inheritdoc />
	protected override bool PrintMembers( StringBuilder builder )
		=> base.PrintMembers( builder );

	/// <inheritdoc />
	public override int GetHashCode()
		=> base.GetHashCode();

	/// <inheritdoc />
	public bool Equals( AddDeviceCertificateRequestMessage? other )
		=> ReferenceEquals( this, other ) || base.Equals( other );

	/// <summary>
	/// Used by with-expressions; the base copy constructor carries over the request, actor and
	/// correlation.
	/// </summary>
	private AddDeviceCertificateRequestMessage( AddDeviceCertificateRequestMessage original )
		: base( original )
	{ }
}
