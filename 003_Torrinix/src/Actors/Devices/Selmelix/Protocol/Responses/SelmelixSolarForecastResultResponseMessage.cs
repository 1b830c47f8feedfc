/*
 * Gives the forecast response its JSON, XML and exception entry points, and its own identity in
 * equality, text output and serialization. Parsing reads the "result" member into the payload and
 * hands both the payload and the source node to the base, which handles the shared fields. Writing
 * wraps the base's attributes and elements in an element named after this type in the
 * "urn:ieee:std:2030.5:ns" namespace.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Torrinix.Graph;


/// <summary>
/// Response carrying a solar production forecast; the payload is an
/// ISelmelixSolarForecastResultResponse, or the message wraps a RequestException when the request
/// failed.
/// </summary>
[XmlType("SelmelixSolarForecastResultResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixSolarForecastResultResponseMessage :
	ResponseMessage<ISelmelixSolarForecastResultResponse>,
	ISelmelixSolarForecastResultResponseMessage
{
	#region ResponseMessage<ISelmelixSolarForecastResultResponse> Members

	/// <summary>
	/// Returning this exact type keeps record equality from matching a different response type that
	/// happens to share the same base fields.
	/// </summary>
	protected override System.Type EqualityContract { get => typeof(SelmelixSolarForecastResultResponseMessage); }

	#endregion

	#region SelmelixSolarForecastResultResponseMessage Constructors

	/// <summary>
	/// Private so that failure responses are created only through ForException.
	/// </summary>
	private SelmelixSolarForecastResultResponseMessage(IRequestMessage request, RequestException error) : base(request, error) { }

	public static SelmelixSolarForecastResultResponseMessage ForException(RequestMessage request, RequestException e) => new(request, e);

	#endregion

	#region Torrinix.IResponseMessage Members

	/// <summary>
	/// The JSON element is passed on to the base as well, so base-level fields are read from the
	/// same node that held "result".
	/// </summary>
	internal SelmelixSolarForecastResultResponseMessage(JsonElement json) : base(
		(ISelmelixSolarForecastResultResponse)SelmelixSolarForecastResultResponseJsonSerializer.TryGetSelmelixSolarForecastResultResponse(json, "result"),
		json)
	{ }

	/// <summary>
	/// The forecast lookup uses an empty prefix rather than the caller's defaultPrefix, which is
	/// passed only to the base.
	/// </summary>
	internal SelmelixSolarForecastResultResponseMessage(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr) : base(
		(ISelmelixSolarForecastResultResponse)SelmelixSolarForecastResultResponseXmlSerializer.TryGetSelmelixSolarForecastResultResponseFromElement(xmlElement, "result", defaultPrefix: "", nsmgr: nsmgr),
		xmlElement,
		defaultPrefix,
		nsmgr)
	{ }


	/// <summary>
	/// Puts the object to a Json stream
	/// </summary>
	/// <param name="writer"></param>
	public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

	/// <summary>
	/// Puts the object to an Xml stream
	/// </summary>
	/// <param name="writer"></param>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(prefix: null, "SelmelixSolarForecastResultResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes come before child elements because XmlWriter cannot add attributes once
		// content is written.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// A fixed discriminator emitted under "_t" in both JSON and XML; it identifies this response
	/// type to readers of the serialized form.
	/// </summary>
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Actors/Devices/Selmelix/Protocol/Responses/SelmelixSolarForecastResult";

	#endregion

	#region System.Object Members

	/// <summary>
	/// Obtains a text representation of this object
	/// </summary>
	/// <returns></returns>
	public override string ToString()
	{
		StringBuilder sb = new StringBuilder();

		sb.Append("SelmelixSolarForecastResultResponseMessage");
		sb.Append(" { ");
		// Without members the output is "SelmelixSolarForecastResultResponseMessage { }"; with
		// members, a space separates them from the closing brace.
		if (PrintMembers(sb)) sb.Append(' ');
		sb.Append('}');

		return sb.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

	public override int GetHashCode() => base.GetHashCode();

	/// <summary>
	/// The reference check returns early for the same instance. Otherwise base.Equals compares the
	/// shared fields and, by record rules, the EqualityContract above.
	/// </summary>
	public bool Equals(SelmelixSolarForecastResultResponseMessage? other) => object.ReferenceEquals(this, other) || base.Equals(other);

	#endregion
}
