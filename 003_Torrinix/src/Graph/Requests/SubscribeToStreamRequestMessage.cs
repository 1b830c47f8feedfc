/*
 * A sealed record that wraps an ISubscribeToStreamRequest in the RequestMessage envelope, together
 * with a correlation message, an actor id and an optional source. When read from JSON or XML, it
 * first reads the inner request from the "request" child and passes it, along with the element, to
 * the base constructor. ToNotification pairs the message with a response to produce a
 * SubscribeToStreamNotificationMessage, whose "_rt" string equals this type's "_t" string.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

#pragma warning disable CS0168

namespace Torrinix.Graph.Requests;

[XmlType(TypeName = "SubscribeToStreamRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SubscribeToStreamRequestMessage : RequestMessage<ISubscribeToStreamRequest>, ISubscribeToStreamRequestMessage
{
	protected override Type EqualityContract => typeof(SubscribeToStreamRequestMessage);

	public SubscribeToStreamRequestMessage(IMessage correlation, Guid actorId, ISubscribeToStreamRequest request, RequestSource? source = default) : base(correlation, actorId, request, source) {}

	/// <summary>
	/// The request is read from the "request" property as a constructor argument, so it already
	/// exists when the base constructor reads the rest of the JSON.
	/// </summary>
	internal SubscribeToStreamRequestMessage(JsonElement json) : base(json.GetSubscribeToStreamRequest("request"), json) {}

	/// <summary>
	/// The inner request is read with an explicit empty prefix instead of defaultPrefix, while
	/// nsmgr is passed on unchanged.
	/// </summary>
	internal SubscribeToStreamRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetSubscribeToStreamRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr) {}

	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The order is required: attributes are written before child elements, because XmlWriter
		// cannot add attributes after content.
		await writer.WriteStartElementAsync(default, "SubscribeToStreamRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// This constant is the type tag for this message and matches RequestType on the notification
	/// created below.
	/// </summary>
	[JsonPropertyName("_t"), XmlElement("_t")]
	public override string Type { get => "Graph/Requests/SubscribeToStream"; }

	/// <summary>
	/// The cast always succeeds because this record implements ISubscribeToStreamRequestMessage.
	/// </summary>
	protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new SubscribeToStreamNotificationMessage((ISubscribeToStreamRequestMessage)this, response, targetActorId);

	/// <summary>
	/// If the base prints "A = 1", the result is "SubscribeToStreamRequestMessage { A = 1 }". With
	/// no members, it is "SubscribeToStreamRequestMessage { }".
	/// </summary>
	public override string ToString()
	{
		StringBuilder builder = new();
		builder.Append("SubscribeToStreamRequestMessage");
		builder.Append(" { ");
		if (PrintMembers(builder))
			builder.Append(' ');
		builder.Append('}');
		return builder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder) {
		return base.PrintMembers(builder);
	}

	public override int GetHashCode() {
		return base.GetHashCode();
	}

	public bool Equals(SubscribeToStreamRequestMessage other) {
		return ReferenceEquals(this, other) || base.Equals(other);
	}
}
#pragma warning restore CS0168
