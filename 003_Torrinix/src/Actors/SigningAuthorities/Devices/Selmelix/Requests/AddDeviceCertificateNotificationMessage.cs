using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

/// <summary>
/// A class representing an AddDeviceCertificate notification request message.
/// </summary>
[XmlType( TypeName = "AddDeviceCertificateNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns" )]
public sealed record AddDeviceCertificateNotificationMessage : NotificationMessage
{
	/// <summary>
	/// Initialises a new instance of the <see cref="AddDeviceCertificateNotificationMessage" />.
	/// </summary>
	/// <param name="request">The request resulting in this notification.</param>
	/// <param name="response">The response resulting in this notification.</param>
	/// <param name="targetActorId">The notification target's actor identifier.</param>
	public AddDeviceCertificateNotificationMessage( IAddDeviceCertificateRequestMessage request, IResponseMessage response, Guid targetActorId )
		: base( request, response, targetActorId ) { }
	/// <summary>
	/// Initialises a new instance of the <see cref="AddDeviceCertificateNotificationMessage" /> class using the specified JSON element.
	/// </summary>
	/// <param name="json">A JSON element holding the values to populate the instance.</param>
	internal AddDeviceCertificateNotificationMessage( JsonElement json )
		: base( json ) { }
	/// <summary>
	/// Initialises a new instance of the <see cref="AddDeviceCertificateNotificationMessage" /> class using the specified XML element.
	/// </summary>
	/// <param name="xmlElement">The XML element holding the values to populate the instance.</param>
	/// <param name="defaultPrefix">The default prefix, if any, to assume for relevant child elements when reading the XML element.</param>
	/// <param name="nsmgr">The namepace manager, if any, to use when reading the XML element.</param>
	internal AddDeviceCertificateNotificationMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
		: base( xmlElement, defaultPrefix, nsmgr ) { }



	/// <inheritdoc/>
	public override void ToJson( Utf8JsonWriter writer )
	{
		// Adds nothing to the base JSON output, because this type declares no members of its own
		// beyond the request type.
		base.ToJson( writer );
	}

	/// <inheritdoc/>
	public override async ValueTask ToXmlAsync( XmlWriter writer )
	{
		// The element name and namespace match the XmlType attribute, so a reader looking for the
		// type name finds this element.
		await writer.WriteStartElementAsync( null, "AddDeviceCertificateNotificationMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
		// Attributes must be written before any child element, or the XmlWriter rejects them once
		// content has started.
		await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
		await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
		await writer.WriteEndElementAsync().ConfigureAwait( false );
	}






	/// <inheritdoc/>
	[JsonPropertyName( "_rt" )]
	[XmlElement( "_rt" )]
	public override string RequestType => "Actors/SigningAuthorities/Devices/Selmelix/Requests/AddDeviceCertificate";

	/// <inheritdoc/>
	public override string ToString() {
		StringBuilder sb = new StringBuilder();
		sb.Append( "AddDeviceCertificateNotificationMessage" );
		sb.Append( " { " );
		// The space goes in only when members were printed, so an empty member list yields "{ }"
		// instead of a double space.
		if( PrintMembers( sb ) ) {
			sb.Append( ' ' );
		}

		sb.Append( '}' );
		return sb.ToString();
	}

	/// <inheritdoc/>
	protected override bool PrintMembers( StringBuilder builder ) {
		// No extra members, so the printed text is exactly what the base record prints.
		return base.PrintMembers( builder );
	}

	/// <inheritdoc/>
	public override int GetHashCode() {
		return base.GetHashCode();
	}

	/// <inheritdoc/>
	public bool Equals( AddDeviceCertificateNotificationMessage other ) {
		// The base comparison covers every field this type holds, since it adds none.
		return ReferenceEquals( this, other ) || base.Equals( other );
	}

	/// <summary>
	/// An internal primary constructor for copying the <see cref="AddDeviceCertificateNotificationMessage" />.
	/// </summary>
	/// <param name="original">Such an instance of a <see cref="AddDeviceCertificateNotificationMessage" />.</param>
	AddDeviceCertificateNotificationMessage( AddDeviceCertificateNotificationMessage original )
		: base( original ) { }
}
