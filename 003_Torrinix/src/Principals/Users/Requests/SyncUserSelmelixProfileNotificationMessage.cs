using System;
using System.Threading.Tasks;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Principals.Users.Requests
{

#region snippet_SyncUserSelmelixProfileNotificationMessage

[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SyncUserSelmelixProfileNotificationMessage" )]
public sealed record SyncUserSelmelixProfileNotificationMessage : NotificationMessage, IEquatable<SyncUserSelmelixProfileNotificationMessage>
{

	/// <summary>
	/// Equality is limited to this sealed type, so a notification for another request never
	/// compares equal even when the base fields match.
	/// </summary>
	protected override Type EqualityContract => typeof(SyncUserSelmelixProfileNotificationMessage);

	/// <summary>
	/// Initializes a new instance of <see cref="SyncUserSelmelixProfileNotificationMessage" />.
	/// </summary>
	/// <remarks>
	/// <para>
	///  Use this constructor to create a notification message providing the original request message, a response message, and the target actor identifier.
	/// </para>
	/// </remarks>
	public SyncUserSelmelixProfileNotificationMessage( ISyncUserSelmelixProfileRequestMessage request, Messaging.IResponseMessage response, System.Guid targetActorId ) :  base(request, response, targetActorId) {}

	/// <summary>
	/// Deserializes an instance of <see cref="SyncUserSelmelixProfileNotificationMessage" /> from the reader.
	/// </summary>
#region snippet_SyncUserSelmelixProfileNotificationMessage.FromJson
	internal SyncUserSelmelixProfileNotificationMessage( JsonElement json ) : base( json ) {}
#endregion
	/// <summary>
	/// Deserializes an instance of <see cref="SyncUserSelmelixProfileNotificationMessage" /> from the xml element.
	/// </summary>
#region snippet_SyncUserSelmelixProfileNotificationMessage.FromXml
	internal SyncUserSelmelixProfileNotificationMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) : base( xmlElement, defaultPrefix, nsmgr ) {}
#endregion
	#region snippet_SyncUserSelmelixProfileNotificationMessage.ToJson
	/// <summary>
	/// No fields are added, so the JSON form is exactly what the base writes.
	/// </summary>
	public override void ToJson( Utf8JsonWriter writer )
=> base.ToJson( writer );
	#endregion
	#region snippet_SyncUserSelmelixProfileNotificationMessage.ToXml
	public override async ValueTask ToXmlAsync( XmlWriter writer )
{
	// This name and namespace must match the XmlType attribute so the XML readers resolve the same
	// type.
	await writer.WriteStartElementAsync( null, "SyncUserSelmelixProfileNotificationMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait(false);
	// Attributes have to be written before any child element, or the XmlWriter throws.
	await WriteXmlAttributesAsync( writer ).ConfigureAwait(false);
	await WriteXmlElementsAsync( writer ).ConfigureAwait(false);
	await writer.WriteEndElementAsync().ConfigureAwait(false);
}
#endregion
	/// <summary>
	/// Gets the type of the source request message.
	/// </summary>
	[JsonPropertyName("_rt")]
	[XmlElement("_rt")]
	public override string RequestType => "Principals/Users/Requests/SyncUserSelmelixProfile";
	/// <summary>
	/// Returns a string representation of <see cref="SyncUserSelmelixProfileNotificationMessage" />.
	/// </summary>
#region snippet_SyncUserSelmelixProfileNotificationMessage.ToString
public override string ToString()
{
	var sb = new System.Text.StringBuilder();
	sb.Append("SyncUserSelmelixProfileNotificationMessage");
	sb.Append(" { ");
	// The trailing space is appended only when members were printed, which keeps an empty body as
	// "{ }".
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
	/// Generates a hash code for the <see cref="SyncUserSelmelixProfileNotificationMessage" />.
	/// </summary>
#region snippet_SyncUserSelmelixProfileNotificationMessage.GetHashCode
public override int GetHashCode()
{
	// The hash comes from the base because this type adds no state, which keeps it aligned with
	// Equals.
	return base.GetHashCode();
}
#endregion
	#region snippet_SyncUserSelmelixProfileNotificationMessage.Equals
	/// <summary>
	/// After the same-reference shortcut, the base comparison decides every other case, null
	/// included.
	/// </summary>
	public bool Equals( SyncUserSelmelixProfileNotificationMessage other )
	=> (object)this == (object)other || base.Equals( other );
	#endregion
}
#endregion
}
