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
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixLoadForecastResultResponseMessage")]
public sealed record SelmelixLoadForecastResultResponseMessage:
	Torrinix.Messaging.ResponseMessage<ISelmelixLoadForecastResultResponse>,
	ISelmelixLoadForecastResultResponseMessage
	#if NET7_0_OR_GREATER
	,
	IEquatable<SelmelixLoadForecastResultResponseMessage>
	#endif
{
	protected override Type EqualityContract => typeof(SelmelixLoadForecastResultResponseMessage);

	private SelmelixLoadForecastResultResponseMessage(Torrinix.Messaging.IRequestMessage request, RequestException error): base(request, error) { }

	public static SelmelixLoadForecastResultResponseMessage ForException(Torrinix.Messaging.RequestMessage request, RequestException e)
	{
		return new SelmelixLoadForecastResultResponseMessage(request, e);
	}

	/////
	/// Constructor for JsonSerializer
	///
	internal SelmelixLoadForecastResultResponseMessage(JsonElement json): base(SelmelixLoadForecastResultResponseJsonSerializer.TryGetSelmelixLoadForecastResultResponse(json, "result")!, json) { }

	/////
	/// Constructor for XmlSerializer
	///
	internal SelmelixLoadForecastResultResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr): base(SelmelixLoadForecastResultResponseXmlSerializer.TryGetSelmelixLoadForecastResultResponseFromElement(xmlElement, "result", "", nsmgr), xmlElement, defaultPrefix, nsmgr) { }

	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "SelmelixLoadForecastResultResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Actors/Devices/Selmelix/Protocol/Responses/SelmelixLoadForecastResult";

	public override string ToString()
	{
		var stringBuilder = new StringBuilder();
		stringBuilder.Append(nameof(SelmelixLoadForecastResultResponseMessage));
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
	public bool Equals(SelmelixLoadForecastResultResponseMessage? other) { return ReferenceEquals(this, other) || base.Equals(other); }

	private SelmelixLoadForecastResultResponseMessage(SelmelixLoadForecastResultResponseMessage original): base(original) { }
}
