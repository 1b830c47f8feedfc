/*
 * Device request record for the SetVariables operation, carrying an ISetVariablesRequest through
 * DeviceRequestMessage. When built from JSON, it reads the payload from the "request" property.
 * When built from XML, it reads the nested "request" element with an empty prefix, while the base
 * members use the supplied prefix. ToNotification wraps this request together with a response and
 * a target actor id in a SetVariablesNotificationMessage. The JSON and XML serializer classes
 * construct it through its internal constructors.
 */
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using XmlMemberAttribute = System.Xml.Serialization.XmlElementAttribute;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

/// <summary>
/// XmlType uses the same name and namespace that ToXmlAsync writes as the element, so the two stay
/// in agreement.
/// </summary>
[XmlType(TypeName = "SetVariablesRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SetVariablesRequestMessage : Actors.Devices.Requests.DeviceRequestMessage<ISetVariablesRequest>, ISetVariablesRequestMessage
{
	/// <inheritdoc/>
	protected override Type EqualityContract => typeof(SetVariablesRequestMessage);

	/// <inheritdoc/>
	public SetVariablesRequestMessage(Messaging.IMessage correlation, Guid actorId, ISetVariablesRequest request, Messaging.RequestSource? source = default) : base(correlation, actorId, request, source)
	{
	}

	/// <inheritdoc/>
	internal SetVariablesRequestMessage(JsonElement json) : base(json.GetSetVariablesRequest("request"), json)
	{
	}

	/// <inheritdoc/>
	internal SetVariablesRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetSetVariablesRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
	{
	}

	/// <inheritdoc/>
	public override void ToJson(Utf8JsonWriter writer)
	{
		// The request payload and the common fields are written by the base class; this record
		// adds nothing.
		base.ToJson(writer);
	}

	/// <inheritdoc/>
	public override async System.Threading.Tasks.ValueTask ToXmlAsync(XmlWriter writer)
	{
		// Attributes must precede child elements, because an XmlWriter cannot add attributes after
		// content has started.
		await writer.WriteStartElementAsync(default, "SetVariablesRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// Serialized as "_t"; the notification exposes the same path as "_rt", so a notification can
	/// be matched to this request kind.
	/// </summary>
	[JsonPropertyName("_t"), XmlMember("_t")]
	public override string Type => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/SetVariables";

	/// <inheritdoc/>
	protected internal override Messaging.NotificationMessage ToNotification(Messaging.IResponseMessage response, Guid targetActorId)
		=> new SetVariablesNotificationMessage(this, response, targetActorId);

	/// <inheritdoc/>
	public override string ToString()
	{
		var stringBuilder = new StringBuilder();
		stringBuilder.Append("SetVariablesRequestMessage");
		stringBuilder.Append(" { ");
		// The space is added only when members were printed, giving "SetVariablesRequestMessage {
		// A = 1 }" or "SetVariablesRequestMessage { }".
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
		return base.PrintMembers(builder);
	}

	/// <inheritdoc/>
	public override int GetHashCode()
	{
		// Hash and equality both defer to the base, so they stay consistent with each other.
		return base.GetHashCode();
	}

	/// <inheritdoc/>
	public bool Equals(SetVariablesRequestMessage? other) => ((object)this == other) || base.Equals(other);

	/// <summary>
	/// Copy constructor used by with-expressions; all state lives in the base.
	/// </summary>
	private SetVariablesRequestMessage(SetVariablesRequestMessage original) : base(original)
	{
	}
}
