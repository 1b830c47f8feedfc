#nullable enable
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Graph.Requests;

/// <summary>
/// Represents the notification raised for a handled <see cref="IPostRequestMessage"/>.
/// </summary>
[XmlType(TypeName = "PostNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record PostNotificationMessage : NotificationMessage
{
	/// <summary>
	/// Used to create the equality contract of the derived classes.
	/// </summary>
	protected override Type EqualityContract => typeof(PostNotificationMessage);

	/// <summary>
	/// Initializes a new instance of the <see cref="PostNotificationMessage"/> class.
	/// </summary>
	/// <param name="request">The request the notification is raised for.</param>
	/// <param name="response">The result of the request.</param>
	/// <param name="targetActorId">The ID of the actor the notification is intended for.</param>
	public PostNotificationMessage(IPostRequestMessage request, IResponseMessage response, Guid targetActorId)
		: base(request, response, targetActorId) { }

	/// <summary>
	/// All state comes from the base, because the request type is fixed by RequestType and not read
	/// from the JSON.
	/// </summary>
	internal PostNotificationMessage(JsonElement json) : base(json) { }

	/// <summary>
	/// The prefix and namespace manager are passed on unchanged, so the caller's defaults decide
	/// how child elements resolve.
	/// </summary>
	internal PostNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement, defaultPrefix, nsmgr) { }

	/// <inheritdoc cref="IJsonSerialize.ToJson"/>
	public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

	/// <inheritdoc cref="IXmlSerialize.ToXmlAsync"/>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// Uses the 2030.5 namespace declared on the XmlType attribute, so the written element can
		// be read back by the matching serializer.
		await writer.WriteStartElementAsync(null, nameof(PostNotificationMessage), "urn:ieee:std:2030.5:ns")
		            .ConfigureAwait(false);
		// Attributes are written before elements, because XmlWriter cannot add attributes after
		// child content has begun.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <inheritdoc cref="NotificationMessage.RequestType"/>
	[JsonPropertyName("_rt"), XmlElement("_rt")]
	public override string RequestType => "Graph/Requests/Post";

	/// <inheritdoc cref="object.ToString()"/>
	public override string ToString()
	{
		// Uses the concrete type name in the same record-style format as the request message.
		var builder = new StringBuilder();
		builder.Append("PostNotificationMessage");
		builder.Append(" { ");

		if (PrintMembers(builder))
			builder.Append(' ');

		builder.Append('}');
		return builder.ToString();
	}

	/// <inheritdoc cref="IMessage.PrintMembers"/>
	protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

	/// <inheritdoc cref="object.GetHashCode()"/>
	public override int GetHashCode() => base.GetHashCode();

	/// <inheritdoc cref="EquatableMessage{T}.Equals(T)"/>
	public bool Equals(PostNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

	/// <summary>
	/// Initializes a new instance of the <see cref="PostNotificationMessage"/> class as a copy of another instance.
	/// </summary>
	/// <param name="original">The instance to copy.</param>
	private PostNotificationMessage(PostNotificationMessage original) : base(original) { }
}
