/*
 * Notification record produced when a SetVariables request is answered. It pairs the request with
 * its response and a target actor id. It adds no state of its own, so JSON writing, printing,
 * hashing and equality all come from Messaging.NotificationMessage. Its own code fixes the XML
 * element name and namespace and the "_rt" request-type tag.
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
/// The type name and namespace here match the element that ToXmlAsync writes, so XML written by
/// this record and the XmlSerializer mapping agree.
/// </summary>
[XmlType(TypeName = "SetVariablesNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SetVariablesNotificationMessage : Messaging.NotificationMessage
{
	/// <inheritdoc/>
	protected override Type EqualityContract => typeof(SetVariablesNotificationMessage);

	/// <inheritdoc/>
	public SetVariablesNotificationMessage(ISetVariablesRequestMessage request, Messaging.IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
	{
	}

	/// <inheritdoc/>
	internal SetVariablesNotificationMessage(JsonElement json) : base(json)
	{
	}

	/// <inheritdoc/>
	internal SetVariablesNotificationMessage(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
	{
	}

	/// <inheritdoc/>
	public override void ToJson(Utf8JsonWriter writer)
	{
		// No extra members are written, so the JSON shape is exactly the base notification's.
		base.ToJson(writer);
	}

	/// <inheritdoc/>
	public override async System.Threading.Tasks.ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The order start element, attributes, child elements, end element is required because an
		// XmlWriter cannot add attributes once child content has been written.
		await writer.WriteStartElementAsync(default, "SetVariablesNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// The path string is the same one SetVariablesRequestMessage.Type uses, which ties the
	/// notification to its request kind. It is serialized under "_rt".
	/// </summary>
	[JsonPropertyName("_rt"), XmlMember("_rt")]
	public override string RequestType => "Actors/Devices/Selmelix/Protocol/OCPP/Requests/SetVariables";

	/// <inheritdoc/>
	public override string ToString()
	{
		var stringBuilder = new StringBuilder();
		stringBuilder.Append("SetVariablesNotificationMessage");
		stringBuilder.Append(" { ");
		// PrintMembers returns true only when it wrote something. That gives
		// "SetVariablesNotificationMessage { A = 1 }", or "SetVariablesNotificationMessage { }"
		// when there are no members.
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
		// No fields are added, so the base hash stays consistent with the base equality below.
		return base.GetHashCode();
	}

	/// <inheritdoc/>
	public bool Equals(SetVariablesNotificationMessage? other) => ((object)this == other) || base.Equals(other);

	/// <summary>
	/// Copy constructor used by record with-expressions; it copies only base state.
	/// </summary>
	private SetVariablesNotificationMessage(SetVariablesNotificationMessage original) : base(original)
	{
	}
}
