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
/// Represents a post request carrying a partition request.
/// </summary>
[XmlType(TypeName = "PostRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record PostRequestMessage : GraphTokenRequestMessage<IGraphPartitionRequest>, IPostRequestMessage
{
	/// <summary>
	/// Used to create the equality contract of the derived classes.
	/// </summary>
	protected override Type EqualityContract => typeof(PostRequestMessage);

	/// <summary>
	/// Initializes a new instance of the <see cref="PostRequestMessage"/> class.
	/// </summary>
	/// <param name="correlation">The request that triggered the notification.</param>
	/// <param name="actorId">The ID of the actor that raised the request.</param>
	/// <param name="request">The tenant parameters. </param>
	/// <param name="source">The request source.</param>
	public PostRequestMessage(IMessage correlation, Guid actorId, IGraphPartitionRequest request, RequestSource? source = null)
		: base(correlation, actorId, request, source) { }

	/// <summary>
	/// The partition request is read from the "request" property before the base constructor runs,
	/// because the base needs the typed request to build its own state from the same JSON.
	/// </summary>
	internal PostRequestMessage(JsonElement json)
		: base(GraphPartitionRequestJsonSerializer.GetGraphPartitionRequest(json, "request"), json) { }

	/// <summary>
	/// The nested request is read with defaultPrefix, as are the message's own attributes
	/// and elements.
	/// </summary>
	internal PostRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(GraphPartitionRequestXmlSerializer.GetGraphPartitionRequestFromElement(xmlElement, "request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr) { }

	/// <inheritdoc cref="IJsonSerialize.ToJson"/>
	public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

	/// <inheritdoc cref="IXmlSerialize.ToXmlAsync"/>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The element is written in the 2030.5 namespace to match the XmlType attribute; a null
		// prefix lets the writer pick or reuse one for that namespace.
		await writer.WriteStartElementAsync(null, nameof(PostRequestMessage), "urn:ieee:std:2030.5:ns")
		            .ConfigureAwait(false);
		// Attributes must be written before any child element, or XmlWriter rejects them once
		// content has started.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <inheritdoc cref="GraphMessage.Type"/>
	[JsonPropertyName("_t"), XmlElement("_t")]
	public override string Type => "Graph/Requests/Post";

	/// <inheritdoc cref="RequestMessage.ToNotification"/>
	protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
		=> new PostNotificationMessage(this, response, targetActorId);

	/// <inheritdoc cref="object.ToString()"/>
	public override string ToString()
	{
		// Uses the concrete type name so log output tells this message apart from other token
		// request messages sharing the same base.
		var builder = new StringBuilder();
		builder.Append("PostRequestMessage");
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
	public bool Equals(PostRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

	/// <summary>
	/// Initializes a new instance of the <see cref="PostRequestMessage"/> class as a copy of another instance.
	/// </summary>
	/// <param name="original">The instance to copy.</param>
	private PostRequestMessage(PostRequestMessage original) : base(original) { }
}
