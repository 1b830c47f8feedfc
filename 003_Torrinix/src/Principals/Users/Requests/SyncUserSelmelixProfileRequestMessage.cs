using System;
using System.Threading.Tasks;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Actors.Requests;


namespace Torrinix.Principals.Users.Requests {


	/// <summary>
	/// Request message to Initiate a synchronization of a user's profile from an external source.
	/// </summary>
#region snippet_SyncUserSelmelixProfileRequestMessage

[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SyncUserSelmelixProfileRequestMessage" )]
public sealed record SyncUserSelmelixProfileRequestMessage : GrainRequestMessage, ISyncUserSelmelixProfileRequestMessage, IEquatable<SyncUserSelmelixProfileRequestMessage>
{
	/// <summary>
	/// Pinning the contract to this sealed type means an instance only equals another
	/// SyncUserSelmelixProfileRequestMessage, never a base-typed request with the same fields.
	/// </summary>
	protected override Type EqualityContract => typeof( SyncUserSelmelixProfileRequestMessage );

	/// <summary>
	/// Initializes a new instance of <see cref="SyncUserSelmelixProfileRequestMessage" />.
	///  Request message to Initiate a synchronization of a user's profile from an external source.
	/// </summary>
	/// <remarks>
	/// <para>
	///  Use this constructor to create a request with required properties that are not inferred from a request. This constructor supports
	///  chaining by accepting "origin request message" or "parent request message" `correlation`, such that correlation identifier's
	///  will match the hierarchial chain of request messages, and the correlationId can be inferred from the original request message.
	/// </para>
	/// </remarks>
	public SyncUserSelmelixProfileRequestMessage(IMessage correlation, System.Guid actorId, RequestSource? source = default) :
	base( correlation, actorId, source ) { }

	/// <summary>
	/// Deserializes an instance of <see cref="SyncUserSelmelixProfileRequestMessage" /> from the reader.
	/// </summary>
#region snippet_SyncUserSelmelixProfileRequestMessage.FromJson
	internal SyncUserSelmelixProfileRequestMessage( JsonElement json ) : base( json ) {}
#endregion
	/// <summary>
	/// Deserializes an instance of <see cref="SyncUserSelmelixProfileRequestMessage" /> from the xml element.
	/// </summary>
#region snippet_SyncUserSelmelixProfileRequestMessage.FromXml
	internal SyncUserSelmelixProfileRequestMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) : base( xmlElement, defaultPrefix, nsmgr ) {}
#endregion
	#region snippet_SyncUserSelmelixProfileRequestMessage.ToJson
	/// <summary>
	/// This type adds no fields, so its JSON is exactly the base request's JSON.
	/// </summary>
	public override void ToJson( Utf8JsonWriter writer )
=> base.ToJson( writer );
	#endregion
	#region snippet_SyncUserSelmelixProfileRequestMessage.ToXml
	public override async ValueTask ToXmlAsync( XmlWriter writer )
{
	// The element name and namespace must match the XmlType attribute above, or XML written here
	// will not be read back as this type.
	await writer.WriteStartElementAsync( null, "SyncUserSelmelixProfileRequestMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait(false);
	// Attributes are written before child elements because an XmlWriter rejects attributes once
	// element content has started.
	await this.WriteXmlAttributesAsync( writer ).ConfigureAwait(false);
	await this.WriteXmlElementsAsync( writer ).ConfigureAwait(false);
	await writer.WriteEndElementAsync().ConfigureAwait(false);
}
#endregion
	/// <summary>
	/// This literal is the type tag written under "_t" in both JSON and XML; changing it breaks
	/// reading of messages already stored or in flight.
	/// </summary>
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Principals/Users/Requests/SyncUserSelmelixProfile";
	#region snippet_SyncUserSelmelixProfileRequestMessage.ToNotification
	/// <summary>
	/// Each handled request maps to its own notification type, so the notification's "_rt" value
	/// must stay equal to this request's "_t".
	/// </summary>
	protected override internal NotificationMessage ToNotification(IResponseMessage response, System.Guid targetActorId)
=> new SyncUserSelmelixProfileNotificationMessage(this,response,targetActorId);
	#endregion
	/// <summary>
	/// Returns a string representation of <see cref="SyncUserSelmelixProfileRequestMessage" />.
	/// </summary>
#region snippet_SyncUserSelmelixProfileRequestMessage.ToString
public override string ToString()
{
	var sb = new System.Text.StringBuilder();
	sb.Append("SyncUserSelmelixProfileRequestMessage");
	sb.Append(" { ");
	// A space goes before the closing brace only when the base printed members, giving
	// "SyncUserSelmelixProfileRequestMessage { }" when there are none.
	if (this.PrintMembers(sb)) { sb.Append(' '); }
	sb.Append('}');
	return sb.ToString();
}

protected override bool PrintMembers(System.Text.StringBuilder builder)
{
	return base.PrintMembers(builder);
}
#endregion
	/// <summary>
	/// Generates a hash code for the <see cref="SyncUserSelmelixProfileRequestMessage" />.
	/// </summary>
#region snippet_SyncUserSelmelixProfileRequestMessage.GetHashCode
public override int GetHashCode()
{
	// No fields are added here, so the hash comes from the base alone and stays consistent with
	// Equals.
	return base.GetHashCode();
}
#endregion
	#region snippet_SyncUserSelmelixProfileRequestMessage.Equals
	/// <summary>
	/// The reference check returns early for the same instance; every other case, null included, is
	/// left to the base comparison.
	/// </summary>
	public bool Equals(SyncUserSelmelixProfileRequestMessage other)
	=> (object)this == (object)other || base.Equals(other);
	#endregion
}
#endregion
}
