namespace Torrinix.Principals.Users.Requests;

using Torrinix.Messaging;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// Standard GetUserSelmelixProfile Request Message
/// </summary>
/// <remarks>
/// Version: 8.1.104.0
/// </remarks>
[XmlType(TypeName = "GetUserSelmelixProfileRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
#if COMPILETIMESERIALIZERS
public
#else
internal
#endif
sealed record GetUserSelmelixProfileRequestMessage : RequestMessage, IGetUserSelmelixProfileRequestMessage, IEquatable<GetUserSelmelixProfileRequestMessage>
{
	/// <summary>
	/// This is a copy constructor needed by copy clones of this record object.
	/// </summary>
	private GetUserSelmelixProfileRequestMessage(GetUserSelmelixProfileRequestMessage original) : base(original)
	{
	}

	protected override Type EqualityContract => typeof(GetUserSelmelixProfileRequestMessage);
	public GetUserSelmelixProfileRequestMessage(IMessage correlation, Guid actorId, RequestSource? source = default) : base(correlation, actorId, source)
	{
	}

	/// <summary>
	/// This is a deserialization constructor used by json deserialization routines
	/// </summary>
	internal GetUserSelmelixProfileRequestMessage(JsonElement json) : base(json)
	{
	}

	/// <summary>
	/// This is an xml deserialization constructor, reading relevent elements of an XML document.
	/// </summary>
	internal GetUserSelmelixProfileRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :  base(xmlElement, defaultPrefix, nsmgr)
	{
	}

	/// <summary> Used to write object out to a Json Stream </summary>
	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}

	/// <summary> Used to write object out to a XmlStream </summary>
	public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "GetUserSelmelixProfileRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary> Discoverable Request/Response Object Type used for routing and handling </summary>
	/// <value> "Principals/Users/Requests/GetUserSelmelixProfile" </value>
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Principals/Users/Requests/GetUserSelmelixProfile";

	/// <summary> Implements Converting a request into a notification message. </summary>
	/// <param name="response">The response object to include in the notification (existing or error) </param>
	/// <param name="targetActorId">The actor id this notification is targeting (request source is removed before routing).</param>
	/// <returns> A newly created notification object </returns>
	protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
		=> new GetUserSelmelixProfileNotificationMessage(this, response, targetActorId);

	public override string ToString()
	{
		StringBuilder _stringBuilder = new StringBuilder();
		_stringBuilder.Append(nameof(GetUserSelmelixProfileRequestMessage)).Append(" { ");
		if (PrintMembers(_stringBuilder)) _stringBuilder.Append(' ');
		_stringBuilder.Append('}');
		return _stringBuilder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder)
		=> base.PrintMembers(builder);

	public override int GetHashCode()
		=> base.GetHashCode();

	public bool Equals(GetUserSelmelixProfileRequestMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other);
}
