using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// A data transfer request carrying control status data.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ControlStatusRequest")]
public sealed record ControlStatusRequest : DataTransferRequest, IControlStatusRequest
{
	/// <summary>
	/// Gets a new <see cref="ControlStatusRequest"/> object.
	/// </summary>
	/// <param name="controlStatus">The <see cref="IControlStatus"/> data.</param>
	/// <param name="vendorId">An optional vendorId override.</param>
	public ControlStatusRequest(IControlStatus controlStatus, string? vendorId = null) : base(vendorId)
	{
		// ControlStatus is stored as given; this constructor does not check it for null.
		ControlStatus = controlStatus;
	}

	internal ControlStatusRequest(JsonElement json) : base(json)
	{
		// The payload is read from the "data" property, which is the same name that ToJson writes
		// back.
		ControlStatus = json.GetControlStatus("data");
	}

	internal ControlStatusRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
	{
		// The defaultPrefix is passed for "data", so the child is looked up the same way as the
		// request's own fields. The result is asserted non-null with "!" to
		// fit the non-nullable property, so a missing element is not caught here.
		ControlStatus = xmlElement.GetControlStatusFromElement("data", defaultPrefix, nsmgr)!;
	}

	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
		// "data" comes after the base fields, and it matches the name the JSON constructor reads.
		writer.WriteObject("data", ControlStatus);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The root is always named "ControlStatusRequest" in the "urn:ieee:std:2030.5:ns"
		// namespace, matching the XmlType attribute on the record.
		await writer.WriteStartElementAsync(null, "ControlStatusRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes must come before child elements while the start tag is still open.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		// Default prefix and namespace are passed for "data", so it stays in the record's namespace,
		// where it is read back with the default prefix.
		await writer.WriteObjectToElementAsync("data", default, default, ControlStatus).ConfigureAwait(false);
	}

	/// <inheritdoc />
	[JsonPropertyName("data")]
	[XmlElement("data")]
	public IControlStatus ControlStatus { get; init; }

	/// <inheritdoc />
	[JsonPropertyName("messageId")]
	[XmlElement("messageId")]
	public override string MessageId => "ControlStatus";
}
