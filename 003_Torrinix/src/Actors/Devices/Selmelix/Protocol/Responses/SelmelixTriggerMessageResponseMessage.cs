using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Text.Json;

using JetBrains.Annotations;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

[PublicAPI]
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixTriggerMessageResponseMessage")]
public sealed record SelmelixTriggerMessageResponseMessage:
	Torrinix.Messaging.ResponseMessage<ISelmelixTriggerMessageResponse>,
	ISelmelixTriggerMessageResponseMessage
	#if NET7_0_OR_GREATER
	,
	IEquatable<SelmelixTriggerMessageResponseMessage>
	#endif
{
	protected override Type EqualityContract => typeof(SelmelixTriggerMessageResponseMessage);

	private SelmelixTriggerMessageResponseMessage(Torrinix.Messaging.IRequestMessage request, RequestException error): base(request, error) { }

	public static SelmelixTriggerMessageResponseMessage ForException(Torrinix.Messaging.RequestMessage request, RequestException e)
	{
		return new SelmelixTriggerMessageResponseMessage(request, e);
	}

	/////
	/// Constructor for JsonSerializer
	///
	internal SelmelixTriggerMessageResponseMessage(JsonElement json): base(SelmelixTriggerMessageResponseJsonSerializer.TryGetSelmelixTriggerMessageResponse(json, "result")!, json) { }

	/////
	/// Constructor for XmlSerializer
	///
	internal SelmelixTriggerMessageResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr): base(SelmelixTriggerMessageResponseXmlSerializer.TryGetSelmelixTriggerMessageResponseFromElement(xmlElement, "result", "", nsmgr), xmlElement, defaultPrefix, nsmgr) { }

	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "SelmelixTriggerMessageResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Actors/Devices/Selmelix/Protocol/Responses/SelmelixTriggerMessage";

	public override string ToString()
	{
		var stringBuilder = new StringBuilder();
		stringBuilder.Append(nameof(SelmelixTriggerMessageResponseMessage));
		stringBuilder.Append(" { ");
		if (PrintMembers(stringBuilder))
		{
			stringBuilder.Append(' ');
		}
		stringBuilder.Append('}');
		return stringBuilder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder)
	{
		return base.PrintMembers(builder);
	}

	public override int GetHashCode() { return base.GetHashCode(); }
	public bool Equals(SelmelixTriggerMessageResponseMessage? other) { return ReferenceEquals(this, other) || base.Equals(other); }

	private SelmelixTriggerMessageResponseMessage(SelmelixTriggerMessageResponseMessage original): base(original) { }
}
