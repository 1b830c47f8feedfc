using System.Xml;
using System.Text;
using System.Text.Json;
using System.Text.Encodings.Web;
using System.Runtime.CompilerServices;

using Torrinix.Text.Json;

using Torrinix.Actors.Devices.Requests;
using Torrinix.Messaging;

using System.Xml.Serialization;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Represents a request message for Selmelix SelmelixStopTransactionRequestMessage.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixStopTransactionRequestMessage" )]
public sealed record SelmelixStopTransactionRequestMessage : DeviceRequestMessage<ISelmelixStopTransactionRequest>, ISelmelixStopTransactionRequestMessage
{
	// Custom JSON Message _t property exposed as a XML Element.

	/// <summary>
	/// Gets a system message type discriminator used to quickly distinguish the message type before full deserialization.
	/// Corresponds to the "_t" system message type property.
	/// </summary>
	[XmlElement("_t")]
	[JsonPropertyName("_t")]
	public override string Type { get; } = "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStopTransaction" ;

	
	/// <inheritdoc/>
	protected override Type EqualityContract => typeof( SelmelixStopTransactionRequestMessage ) ;

	/// <summary>
	/// Initializes a new instance of the <see cref="SelmelixStopTransactionRequestMessage"/> class.
	/// </summary>
	/// <param name="correlation">The original request message that triggered the device action.</param>
	/// <param name="actorId">The unique identifier of the actor handling this message.</param>
	/// <param name="request">Specialized implementation instance for the SelmelixStopTransactionRequest request.</param>
	/// <param name="source">Indicates the source of the request message.</param>
	public SelmelixStopTransactionRequestMessage( IMessage correlation, Guid actorId, ISelmelixStopTransactionRequest request, RequestSource? source = default )
		: base( correlation, actorId, request, source ) { }

	/// <summary>
	/// Initializes a new instance of the <see cref="SelmelixStopTransactionRequestMessage"/> class.
	/// </summary>
	/// <param name="json">JSON element containing the message content.</param>
	internal SelmelixStopTransactionRequestMessage( JsonElement json )
		: base( json.GetSelmelixStopTransactionRequest( "request" ), json )
	{ }


	/// <summary>
	/// Initializes a new instance of the <see cref="SelmelixStopTransactionRequestMessage"/> class.
	/// </summary>
	/// <param name="xmlElement">XML element containing the message content.</param>
	/// <param name="defaultPrefix">Default XML Namespace prefix for the custom serialization namespace.</param>
	/// <param name="nsmgr">Pre-configured Namespace resolver instance.</param>
	internal SelmelixStopTransactionRequestMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
		: base( xmlElement.GetSelmelixStopTransactionRequestFromElement( "request", "", nsmgr ), xmlElement, defaultPrefix, nsmgr )
	{ }


	/// <summary>
	/// Writes the request message to a Utf8JsonWriter by delegating to base class.
	/// </summary>
	/// <param name="writer">JSON writer to write the content to.</param>
	public override void ToJson( Utf8JsonWriter writer )
		=> base.ToJson( writer ) ;

	/// <summary>
	/// Serializes the request message to an XML stream, including custom element "SelmelixStopTransactionRequestMessage" wrapper.
	/// </summary>
	/// <param name="writer">XML writer to write the content to.</param>
	/// <returns>A task that completes when the XML has been written.</returns>
	public override async ValueTask ToXmlAsync( XmlWriter writer )
	{
		// The wrapper element is opened in the IEEE 2030.5 namespace with no explicit prefix, so
		// the writer reuses a prefix already bound to that namespace or declares it as the
		// default. Readers that look up the element by this local name and namespace depend on
		// both strings staying exactly as written.
		await writer.WriteStartElementAsync(default, "SelmelixStopTransactionRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait( false ) ;
		// Attributes must come directly after the start element and before any child content,
		// because an XmlWriter cannot add attributes to an element once content has been written.
		// Swapping this line with the next one makes the writer throw.
		await WriteXmlAttributesAsync(writer).ConfigureAwait( false ) ;
		// Child elements, including the "_t" type discriminator, are written inside the wrapper,
		// so they sit in the same namespace scope as the start element.
		await WriteXmlElementsAsync(writer).ConfigureAwait( false ) ;
		// This closes the wrapper. Without it, whatever the caller writes next ends up nested
		// inside this message.
		await writer.WriteEndElementAsync().ConfigureAwait( false ) ;
	}

	/// <summary>
	/// Converts the request message into its corresponding notification message paired with the response content.
	/// </summary>
	/// <param name="response">Response envelope payload.</param>
	/// <param name="targetActorId">Actor that originated the request where the event is dispatched.</param>
	/// <returns>A notification envelope containing both the request metadata and response result.</returns>
	protected internal override NotificationMessage ToNotification( IResponseMessage response, Guid targetActorId )
		=> new SelmelixStopTransactionNotificationMessage( this, response, targetActorId ) ;


	/// <inheritdoc/>
	public override string ToString()
	{
	    var builder = new StringBuilder();
	    // The type name is a literal, so it does not follow the class if the class is renamed. It
	    // matches the usual record format of "Name { members }".
	    builder.Append("SelmelixStopTransactionRequestMessage");
	    builder.Append(" { ");
	    // PrintMembers returns true only when it appended at least one member. The extra space is
	    // added only then, so the output reads "Name { a = 1 }" with members and "Name { }"
	    // without.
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
	public bool Equals( SelmelixStopTransactionRequestMessage? other )
		=> ( (object)this == other ) || base.Equals( other );
	
}
