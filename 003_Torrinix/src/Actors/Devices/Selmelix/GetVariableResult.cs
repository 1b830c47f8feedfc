/*
 * A record for one result of reading a variable, holding a GetVariableStatus and an optional
 * string value on top of the component, variable and attribute kept by VariableResultBase. Each
 * constructor lets the base read its members first and then reads the record's own two. ToJson and
 * the XML writers always emit the base members before attributeStatus and attributeValue.
 */
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

// urn:ieee:std:2030.5:ns/complexType::GetVariableResult
[XmlType("GetVariableResult", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record GetVariableResult : VariableResultBase, IGetVariableResult
{
	public GetVariableResult(GetVariableStatus attributeStatus, IComponent component, IVariable variable, VariableAttribute? attribute = default, string? attributeValue = default) :
		base(component, variable, attribute)
	{
		AttributeStatus = attributeStatus;
		AttributeValue = attributeValue;
	}

	/// <summary>
	/// attributeStatus is read with a Get helper and attributeValue with a Try helper, matching the
	/// non-nullable and nullable property types.
	/// </summary>
	internal GetVariableResult(JsonElement json) :
		base(json)
	{
		AttributeStatus = json.GetGetVariableStatus("attributeStatus");
		AttributeValue = json.TryGetString("attributeValue");
	}

	internal GetVariableResult(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
		base(xmlElement, defaultPrefix, nsmgr)
	{
		// The status and the value below are both looked up with defaultPrefix.
		// The two lookups resolve against the same namespace.
		AttributeStatus = xmlElement.GetGetVariableStatusFromElement("attributeStatus", defaultPrefix, nsmgr);
		AttributeValue = xmlElement.TryGetStringFromElement("attributeValue", defaultPrefix, nsmgr);
	}

	[JsonPropertyName("attributeStatus")]
	[XmlElement("attributeStatus")]
	public GetVariableStatus AttributeStatus { get; init; }

	[JsonPropertyName("attributeValue")]
	[XmlElement("attributeValue")]
	public string? AttributeValue { get; init; }

	public override string ToString()
	{
		StringBuilder builder = new StringBuilder();
		builder.Append("GetVariableResult");
		builder.Append(" { ");
		if (PrintMembers(builder))
		{
			builder.Append(' ');
		}
		builder.Append('}');
		return builder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder)
	{
		// The base prints its members first, and when it reports output a comma separates them
		// from this record's. Returning true makes ToString add a space before the closing brace,
		// giving for example "GetVariableResult { ..., AttributeStatus = X, AttributeValue = v }".
		if (base.PrintMembers(builder))
		{
			builder.Append(", ");
		}
		builder.Append("AttributeStatus = ");
		builder.Append(AttributeStatus.ToString());
		builder.Append(", AttributeValue = ");
		// A null AttributeValue appends nothing, leaving "AttributeValue = " with an empty value.
		builder.Append(AttributeValue);
		return true;
	}

	public override void ToJson(Utf8JsonWriter writer)
	{
		// Writes properties only, into an object the caller has already opened, with the base
		// properties coming first.
		base.ToJson(writer);
		writer.WriteStringEnum("attributeStatus", AttributeStatus);
		writer.SafeWriteString("attributeValue", AttributeValue);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(default, "GetVariableResult", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes are written before elements because XmlWriter only accepts attributes while
		// the start tag is still open.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteStringEnumToElementAsync("attributeStatus", default, default, AttributeStatus).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("attributeValue", default, default, AttributeValue).ConfigureAwait(false);
	}
}
