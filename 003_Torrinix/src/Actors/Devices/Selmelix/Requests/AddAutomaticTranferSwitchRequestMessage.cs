namespace Torrinix.Actors.Devices.Selmelix.Requests;

using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Actors.Devices.AutomaticTransferSwitches;
using Torrinix.Messaging;

/// <summary>
/// Add automatic transfer switch request message.
/// </summary>
[XmlType("AddAutomaticTranferSwitchRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddAutomaticTranferSwitchRequestMessage : RequestMessage<IAutomaticTransferSwitchDefinition>, IAddAutomaticTranferSwitchRequestMessage
{
	/// <inheritdoc/>
	protected override Type EqualityContract => typeof(AddAutomaticTranferSwitchRequestMessage);

	/// <summary>
	/// Initializes a new instance of the <see cref="AddAutomaticTranferSwitchRequestMessage"/> class.
	/// </summary>
	/// <param name="correlation">The message this new event is the correlation identifier for.</param>
	/// <param name="actorId">The target message user Id (GUID).</param>
	/// <param name="request">The add automatic transfer switch request data.</param>
	/// <param name="source">The request source.</param>
	public AddAutomaticTranferSwitchRequestMessage(IMessage correlation, Guid actorId, IAutomaticTransferSwitchDefinition? request, RequestSource? source = default)
	: base(correlation, actorId, request, source)
	{
	}
	/// <summary>
	/// Initializes a new instance of the <see cref="AddAutomaticTranferSwitchRequestMessage"/> class from a JsonElement.
	/// </summary>
	/// <param name="json">The JsonElement to deserialize.</param>
	internal AddAutomaticTranferSwitchRequestMessage(JsonElement json)
	: base(json.GetAutomaticTransferSwitchDefinition("request"), json)
	{
	}
	/// <summary>
	/// Initializes a new instance of the <see cref="AddAutomaticTranferSwitchRequestMessage"/> class from an XmlElement.
	/// </summary>
	/// <param name="xmlElement">The XmlElement to deserialize.</param>
	/// <param name="defaultPrefix">The default namespace prefix.</param>
	/// <param name="nsmgr">An associated xml name space manager.</param>
	internal AddAutomaticTranferSwitchRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	: base(xmlElement.GetAutomaticTransferSwitchDefinitionFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
	{
	}
	/// <inheritdoc/>
	public override void ToJson(Utf8JsonWriter writer)
	{
		// Only base fields are written; this type adds no JSON members of its own, and the
		// definition is read back from "request".
		base.ToJson(writer);
	}
	/// <inheritdoc/>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// A null prefix lets the writer choose the prefix for the 2030.5 namespace; the element
		// name matches the XmlType attribute and must stay in step with it.
		await writer.WriteStartElementAsync((string?) null, "AddAutomaticTranferSwitchRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes go before child elements, since an XmlWriter can only add attributes while
		// the start tag is still open.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}
	/// <inheritdoc/>
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Actors/Devices/Selmelix/Requests/AddAutomaticTranferSwitch";

	/// <inheritdoc/>
	protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
	{
		// The notification keeps this request and the definition it carries, together with the
		// response and the actor to notify.
		return new AddAutomaticTranferSwitchNotificationMessage(this, response, targetActorId);
	}
	/// <inheritdoc/>
	public override string ToString()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append("AddAutomaticTranferSwitchRequestMessage");
		stringBuilder.Append(" { ");
		// PrintMembers returns true only when it wrote something, so the extra space appears only
		// between members and the closing brace.
		if (PrintMembers(stringBuilder))
		{
			stringBuilder.Append(' ');
		}
		stringBuilder.Append('}');
		return stringBuilder.ToString();
	}
	/// <inheritdoc/>
	protected override bool PrintMembers(StringBuilder builder)
	{
		// No members of its own, so printing, hashing and equality rely on the base alone.
		return base.PrintMembers(builder);
	}
	/// <inheritdoc/>
	public override int GetHashCode()
	{
		// Kept consistent with Equals, which also defers to the base.
		return base.GetHashCode();
	}
	/// <inheritdoc/>
	public bool Equals(AddAutomaticTranferSwitchRequestMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other);
	/// <summary>
	/// Initializes a new instance of the <see cref="AddAutomaticTranferSwitchRequestMessage"/> class from an original.
	/// </summary>
	/// <param name="original">The original to copy.</param>
	private AddAutomaticTranferSwitchRequestMessage(AddAutomaticTranferSwitchRequestMessage original)
	: base(original)
	{
	}
}
