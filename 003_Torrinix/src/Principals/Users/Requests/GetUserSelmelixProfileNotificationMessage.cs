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
/// Standard GetUserSelmelixProfile Notification Message
/// </summary>
/// <remarks>
/// Version: 8.1.104.0
/// </remarks>
[XmlType(TypeName = "GetUserSelmelixProfileNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
#if COMPILETIMESERIALIZERS
public
#else
internal
#endif
sealed record GetUserSelmelixProfileNotificationMessage : NotificationMessage, IEquatable<GetUserSelmelixProfileNotificationMessage>
{
	protected override Type EqualityContract => typeof(GetUserSelmelixProfileNotificationMessage);
	/// <summary>
	/// This is a copy constructor needed by copy clones of this record object.
	/// </summary>
	private GetUserSelmelixProfileNotificationMessage(GetUserSelmelixProfileNotificationMessage original) : base(original)
	{
	}

	public GetUserSelmelixProfileNotificationMessage(IGetUserSelmelixProfileRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
	{

	}

	/// <summary>
	/// This is a deserialization constructor used by json deserialization routines
	/// </summary>
	internal GetUserSelmelixProfileNotificationMessage(JsonElement json) : base(json)
	{
	}

	/// <summary>
	/// This is an xml deserialization constructor, reading relevent elements of an XML document.
	/// </summary>
	internal GetUserSelmelixProfileNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :  base(xmlElement, defaultPrefix, nsmgr)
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
		await writer.WriteStartElementAsync(null, "GetUserSelmelixProfileNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary> Type of Request This notification originated with. </summary>
	/// <value> "Principals/Users/Requests/GetUserSelmelixProfile" </value>
	[JsonPropertyName("_rt")]
	[XmlElement("_rt")]
	public override string RequestType => "Principals/Users/Requests/GetUserSelmelixProfile";

	public override string ToString()
	{
		StringBuilder _stringBuilder = new StringBuilder();
		_stringBuilder.Append(nameof(GetUserSelmelixProfileNotificationMessage)).Append(" { ");
		if (PrintMembers(_stringBuilder)) _stringBuilder.Append(' ');
		_stringBuilder.Append('}');
		return _stringBuilder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder)
		=> base.PrintMembers(builder);

	public override int GetHashCode()
		=> base.GetHashCode();

	public bool Equals(GetUserSelmelixProfileNotificationMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other);
}
