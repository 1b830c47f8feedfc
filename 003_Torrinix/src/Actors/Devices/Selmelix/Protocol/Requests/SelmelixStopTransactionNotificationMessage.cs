using System.Xml;
using System.Text;
using System.Text.Json;
using System.Text.Encodings.Web;
using System.Runtime.CompilerServices;


using Torrinix.Messaging;

using System.Xml.Serialization;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;


namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Represents a notification message for Selmelix SelmelixStopTransactionNotificationMessage.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixStopTransactionNotificationMessage" )]
public sealed record SelmelixStopTransactionNotificationMessage : NotificationMessage
{
	// Custom JSON Message _rt property exposed as a XML Element.

	/// <summary>
	/// Gets the request type for this message.
	/// </summary>
	[XmlElement("_rt")]
	[JsonPropertyName("_rt")]
	public override string RequestType { get; } = "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStopTransaction" ;

	
	/// <inheritdoc/>
	protected override Type EqualityContract => typeof( SelmelixStopTransactionNotificationMessage ) ;

	/// <summary>
	/// Initializes a new instance of the <see cref="SelmelixStopTransactionNotificationMessage"/> class.
	/// </summary>
	/// <param name="request">The original request message.</param>
	/// <param name="response">The response message.</param>
	/// <param name="targetActorId">The target actor ID for the notification.</param>
	public SelmelixStopTransactionNotificationMessage( ISelmelixStopTransactionRequestMessage request, IResponseMessage response, Guid targetActorId )
		: base( request, response, targetActorId ) { }

	/// <summary>
	/// Initializes a new instance of the <see cref="SelmelixStopTransactionNotificationMessage"/> class from JSON.
	/// </summary>
	/// <param name="json">JSON element containing the message content.</param>
	internal SelmelixStopTransactionNotificationMessage( JsonElement json  )
		: base( json )
	{ }

	/// <summary>
	/// Initializes a new instance of the <see cref="SelmelixStopTransactionNotificationMessage"/> class from XML.
	/// </summary>
	/// <param name="xmlElement">XML element containing the message content.</param>
	/// <param name="defaultPrefix">Default XML Namespace prefix for the custom serialization namespace.</param>
	/// <param name="nsmgr">Pre-configured Namespace resolver instance.</param>
	internal SelmelixStopTransactionNotificationMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
		: base( xmlElement, defaultPrefix, nsmgr)
	{ }



	/// <summary>
	/// Writes the notification message to a Utf8JsonWriter by delegating to base class.
	/// </summary>
	/// <param name="writer">JSON writer to write the content to.</param>
	public override void ToJson( Utf8JsonWriter writer )
		=> base.ToJson( writer ) ;

	/// <summary>
	/// Serializes the notification message to an XML stream, including custom element "SelmelixStopTransactionNotificationMessage" wrapper.
	/// </summary>
	/// <param name="writer">XML writer to write the content to.</param>
	/// <returns>A task that completes when the XML has been written.</returns>
	public override async ValueTask ToXmlAsync( XmlWriter writer  )
	{
		// The notification is opened in the same IEEE 2030.5 namespace as the request, under its
		// own local name. With no prefix given, the writer reuses the prefix already in scope for
		// that namespace or declares it as the default.
		await writer.WriteStartElementAsync(default, "SelmelixStopTransactionNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait( false ) ;
		// Attributes have to be written before any child element. Moving this after the elements
		// call makes the XmlWriter throw, because attributes cannot follow content.
		await WriteXmlAttributesAsync(writer).ConfigureAwait( false ) ;
		// The base class writes the request and response content here, together with the "_rt"
		// request-type element, all nested under the wrapper.
		await WriteXmlElementsAsync(writer).ConfigureAwait( false ) ;
		// This closes the wrapper so that the caller's following output stays a sibling rather
		// than becoming a child.
		await writer.WriteEndElementAsync().ConfigureAwait( false ) ;
	}



	/// <inheritdoc/>
	public override string ToString()
	{
	    var builder = new StringBuilder();
	    builder.Append("SelmelixStopTransactionNotificationMessage");
	    builder.Append(" { ");
	    // A true result means members were written, which earns a trailing space before the
	    // closing brace. An empty member list gives "SelmelixStopTransactionNotificationMessage { }".
	    if (PrintMembers(builder))
	    {
	        builder.Append(' ');
	    }
	    builder.Append('}');
	
	    return builder.ToString();
	}

	/// <inheritdoc/>
	protected override bool PrintMembers( StringBuilder builder )
		=> base.PrintMembers( builder ) ;

	/// <inheritdoc/>
	public override int GetHashCode() => base.GetHashCode() ;

	/// <inheritdoc/>
	public bool Equals( SelmelixStopTransactionNotificationMessage? other )
		=> ( (object)this == other ) || base.Equals( other );
	
}
