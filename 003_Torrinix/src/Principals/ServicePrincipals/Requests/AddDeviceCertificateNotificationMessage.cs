/*
 * Holds the notification produced for an add-device-certificate request once it has a response,
 * addressed to a target actor. All stored data, equality, hashing and member printing come from
 * the NotificationMessage base. This record adds only the XML element name and namespace, the
 * "_rt" request type path and its own printed name. The internal JSON and XML constructors feed
 * the element straight to the base, and the JSON serializer extensions reach the JSON constructor.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Principals.ServicePrincipals.Requests;

/// <summary>
/// Represents an add device certificate notification message.
/// </summary>
[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddDeviceCertificateNotificationMessage" )]
public sealed record AddDeviceCertificateNotificationMessage
	: NotificationMessage
{
	/// <inheritdoc />
	protected override Type EqualityContract => typeof( AddDeviceCertificateNotificationMessage );

	/// <summary>
	/// Initializes a new instance of the <see cref="AddDeviceCertificateNotificationMessage"/> class.
	/// </summary>
	/// <param name="request">The associated request.</param>
	/// <param name="response">The associated response.</param>
	/// <param name="targetActorId">The target actor ID.</param>
	public AddDeviceCertificateNotificationMessage( IAddDeviceCertificateRequestMessage request, IResponseMessage response, Guid targetActorId )
		: base( request, response, targetActorId )
	{ }

	/// <summary>
	/// Reached through the GetAddDeviceCertificateNotificationMessage JSON extensions, and the base
	/// reads every field from the element.
	/// </summary>
	internal AddDeviceCertificateNotificationMessage( JsonElement json )
		: base( json )
	{ }

	/// <summary>
	/// The prefix and namespace manager go to the base unchanged, so the caller's defaults decide
	/// how child elements are looked up.
	/// </summary>
	internal AddDeviceCertificateNotificationMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
		: base( xmlElement, defaultPrefix, nsmgr )
	{ }

	/// <inheritdoc />
	public override void ToJson( Utf8JsonWriter writer )
		=> base.ToJson( writer );

	/// <inheritdoc />
	public override async ValueTask ToXmlAsync( XmlWriter writer )
	{
		// The name and namespace match the XmlType attribute so that written XML reads back as
		// this type. A null prefix leaves the writer to reuse a prefix already bound to the
		// namespace or to declare it as the default.
		await writer.WriteStartElementAsync( null, "AddDeviceCertificateNotificationMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
		// Attributes must be written before any child element, because XmlWriter cannot add
		// attributes once element content has started.
		await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
		await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
		await writer.WriteEndElementAsync().ConfigureAwait( false );
	}

	/// <inheritdoc />
	[JsonPropertyName( "_rt" ), XmlElement( "_rt" )]
	public override string RequestType
		=> "Principals/ServicePrincipals/Requests/AddDeviceCertificate";

	/// <inheritdoc />
	public override string ToString()
	{
		StringBuilder builder = new StringBuilder();
		builder.Append( "AddDeviceCertificateNotificationMessage" );
		builder.Append( " { " );
		// PrintMembers returns true only if it appended something, so an empty body gives
		// "AddDeviceCertificateNotificationMessage { }" rather than a doubled space.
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
	public bool Equals( AddDeviceCertificateNotificationMessage? other )
		=> ReferenceEquals( this, other ) || base.Equals( other );

	/// <summary>
	/// The copy constructor used by record with-expressions; the base copies all state.
	/// </summary>
	private AddDeviceCertificateNotificationMessage( AddDeviceCertificateNotificationMessage original )
		: base( original )
	{ }
}
