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
/// Add automatic transfer switch notification message.
/// </summary>
[XmlType("AddAutomaticTranferSwitchNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddAutomaticTranferSwitchNotificationMessage : NotificationMessage<IAutomaticTransferSwitchDefinition>
{
	/// <inheritdoc/>
	protected override Type EqualityContract => typeof(AddAutomaticTranferSwitchNotificationMessage);
	/// <summary>
	/// Initializes a new instance of the <see cref="AddAutomaticTranferSwitchNotificationMessage"/> class.
	/// </summary>
	public AddAutomaticTranferSwitchNotificationMessage(IAddAutomaticTranferSwitchRequestMessage request,
		IResponseMessage response, Guid targetActorId)
	: base(request, request.Request, response,targetActorId)
	{
	}
	/// <summary>
	/// Initializes a new instance of the <see cref="AddAutomaticTranferSwitchNotificationMessage"/> class from a JsonElement.
	/// </summary>
	/// <param name="json">The JsonElement to deserialize.</param>
	internal AddAutomaticTranferSwitchNotificationMessage(JsonElement json)
	: base(json.GetAutomaticTransferSwitchDefinition("request"), json)
	{
	}
	/// <summary>
	/// Initializes a new instance of the <see cref="AddAutomaticTranferSwitchNotificationMessage"/> class from an XmlElement.
	/// </summary>
	/// <param name="xmlElement">The XmlElement to deserialize.</param>
	/// <param name="defaultPrefix">The default namespace prefix.</param>
	/// <param name="nsmgr">An associated xml name space manager.</param>
	internal AddAutomaticTranferSwitchNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	: base(xmlElement.GetAutomaticTransferSwitchDefinitionFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
	{
	}
	/// <inheritdoc/>
	public override void ToJson(Utf8JsonWriter writer)
	{
		// Only base fields are written; the definition is read back from "request", so that name
		// must match what the base writes.
		base.ToJson(writer);
	}
	/// <inheritdoc/>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The element name matches the XmlType attribute and must stay in step with it for reading
		// back.
		await writer.WriteStartElementAsync((string?) null, "AddAutomaticTranferSwitchNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes go before child elements, since an XmlWriter can only add attributes while
		// the start tag is still open.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}
	/// <inheritdoc/>
	[JsonPropertyName("_rt")]
	[XmlElement("_rt")]
	public override string RequestType => "Actors/Devices/Selmelix/Requests/AddAutomaticTranferSwitch";

	/// <inheritdoc/>
	public override string ToString()
	{
		// Same layout as the request's ToString, so both message kinds print alike in logs.
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append("AddAutomaticTranferSwitchNotificationMessage");
		stringBuilder.Append(" { ");
		// PrintMembers returns true only when it wrote something, so the space is added only when
		// members were printed.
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
	public bool Equals(AddAutomaticTranferSwitchNotificationMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other);
	/// <summary>
	/// Initializes a new instance of the <see cref="AddAutomaticTranferSwitchNotificationMessage"/> class from an original.
	/// </summary>
	/// <param name="original">The original to copy.</param>
	private AddAutomaticTranferSwitchNotificationMessage(AddAutomaticTranferSwitchNotificationMessage original)
	: base(original)
	{
	}
}
