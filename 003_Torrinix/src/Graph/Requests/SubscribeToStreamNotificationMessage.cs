/*
 * A sealed record for the notification that goes with a stream-subscription request. It is built
 * from the request message, its response and a target actor id, or read back from JSON or XML
 * through its internal constructors. All of its data lives in NotificationMessage; this type only
 * fixes its XML element name and its "_rt" request type string and restates the record equality
 * and printing members.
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

[XmlType(TypeName = "SubscribeToStreamNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SubscribeToStreamNotificationMessage : NotificationMessage
{
	/// <summary>
	/// Under record rules this contract takes part in equality, so a NotificationMessage of another
	/// type with the same field values is never equal to this one.
	/// </summary>
	protected override Type EqualityContract => typeof(SubscribeToStreamNotificationMessage);

	public SubscribeToStreamNotificationMessage(ISubscribeToStreamRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId) {}

	internal SubscribeToStreamNotificationMessage(JsonElement json) : base(json) {}

	internal SubscribeToStreamNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) {}

	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The element is started before anything else because attributes must follow the start
		// tag. Attributes are written before child elements because XmlWriter cannot add an
		// attribute once content has been written.
		await writer.WriteStartElementAsync(default, "SubscribeToStreamNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	[JsonPropertyName("_rt"), XmlElement("_rt")]
	public override string RequestType { get => "Graph/Requests/SubscribeToStream"; }

	/// <summary>
	/// If the base prints "A = 1", the result is "SubscribeToStreamNotificationMessage { A = 1 }".
	/// If it prints nothing, the result is "SubscribeToStreamNotificationMessage { }".
	/// </summary>
	public override string ToString()
	{
		StringBuilder builder = new();
		builder.Append("SubscribeToStreamNotificationMessage");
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

	/// <summary>
	/// The reference check returns early for the same instance; every other case is left to the
	/// base record's comparison.
	/// </summary>
	public bool Equals(SubscribeToStreamNotificationMessage other) {
		return ReferenceEquals(this, other) || base.Equals(other);
	}
}
#pragma warning restore CS0168
