#nullable enable
using System;
using System.Text;
using System.Xml;
using System.Text.Json;
using Torrinix.Messaging;

namespace Torrinix.Graph.Requests;

/// <summary>
/// Base record for a Graph token request message.
/// </summary>
public abstract record GraphTokenRequestMessage<T> : RequestMessage<T>, IGraphTokenRequestMessage<T>
	where T : IGraphTokenRequest
{
	/// <summary>
	/// Used to create the equality contract of the derived classes.
	/// </summary>
	protected override Type EqualityContract => typeof(GraphTokenRequestMessage<T>);

	/// <summary>
	/// Initializes a new instance of the <see cref="GraphTokenRequestMessage{T}"/> class.
	/// </summary>
	/// <param name="correlation">The request that triggered the notification.</param>
	/// <param name="actorId">The ID of the actor that raised the request.</param>
	/// <param name="request">The request.</param>
	/// <param name="source">The request source.</param>
	protected GraphTokenRequestMessage(IMessage         correlation,
	                                   Guid actorId,
	                                   T                request,
	                                   RequestSource?   source = null) : base(correlation, actorId, request, source) { }

	/// <summary>
	/// Initializes a new instance of the <see cref="GraphTokenRequestMessage{T}"/> class.
	/// </summary>
	/// <param name="request">The encapsulated request.</param>
	/// <param name="json">The JSON element to extract state from.</param>
	protected GraphTokenRequestMessage(T request, JsonElement json) : base(request, json) { }

	/// <summary>
	/// Initializes a new instance of the <see cref="GraphTokenRequestMessage{T}"/> class.
	/// </summary>
	/// <param name="request">The encapsulated request.</param>
	/// <param name="xmlElement">The XML element to read attribute and elements from.</param>
	/// <param name="defaultNamespace"> The default namespace of the XML element.</param>
	/// <param name="nsmgr">A <see cref="XmlNamespaceManager"/>.</param>
	protected GraphTokenRequestMessage(T request, XmlElement xmlElement, string defaultNamespace, XmlNamespaceManager nsmgr)
		: base(request, xmlElement, defaultNamespace, nsmgr) { }

	/// <inheritdoc cref="object.ToString()"/>
	public override string ToString()
	{
		// Mirrors the compiler-generated record format, giving "GraphTokenRequestMessage { members
		// }" or "GraphTokenRequestMessage { }" when there are no members.
		var builder = new StringBuilder();
		builder.Append("GraphTokenRequestMessage");
		builder.Append(" { ");

		// The extra space is written only when members were printed, so an empty record ends as "{
		// }" and not "{  }".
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
	public virtual bool Equals(GraphTokenRequestMessage<T>? other) => ReferenceEquals(this, other) || base.Equals(other);

	/// <summary>
	/// Initializes a new instance of the <see cref="GraphTokenRequestMessage{T}"/> class as a copy of another instance.
	/// </summary>
	/// <param name="original">The instance to copy.</param>
	protected GraphTokenRequestMessage(GraphTokenRequestMessage<T> original) : base(original) { }
}
