/*
 * Wraps a control-status result as a response message that is built from JSON, from XML or from a
 * failed request, and is written back out as JSON or XML. The parse constructors read the payload
 * from the "result" member and pass it, along with the source node, to the base, which holds the
 * shared state. Equality, hashing and text output also defer to the base; this type adds its own
 * element name, namespace and "_t" value.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Text.Json;
using Torrinix.Graph;


[XmlType("SelmelixControlResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixControlResponseMessage :
	ResponseMessage<IControlStatusResponse>,
	ISelmelixControlResponseMessage
{
	#region ResponseMessage<IControlStatusResponse> Members

	/// <summary>
	/// Tying the contract to this exact type makes record equality treat an instance of any other
	/// response type as unequal, even when the base fields match.
	/// </summary>
	protected override System.Type EqualityContract { get => typeof(SelmelixControlResponseMessage); }

	#endregion

	#region SelmelixControlResponseMessage Constructors

	private SelmelixControlResponseMessage(IRequestMessage request, RequestException error) : base(request, error) { }

	/// <summary>
	/// The only way to build a failure response from outside the assembly; it takes the concrete
	/// RequestMessage and routes it through the private constructor.
	/// </summary>
	public static SelmelixControlResponseMessage ForException(RequestMessage request, RequestException e) => new(request, e);

	#endregion

	#region Torrinix.IResponseMessage Members

	internal SelmelixControlResponseMessage(JsonElement json) : base(
		(IControlStatusResponse)ControlStatusResponseJsonSerializer.TryGetControlStatusResponse(json, "result"),
		json)
	{ }

	/// <summary>
	/// The payload lookup is given an empty prefix, while the caller's defaultPrefix and namespace
	/// manager go to the base constructor.
	/// </summary>
	internal SelmelixControlResponseMessage(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr) : base(
		(IControlStatusResponse)ControlStatusResponseXmlSerializer.TryGetControlStatusResponseFromElement(xmlElement, "result", defaultPrefix: "", nsmgr: nsmgr),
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
		await writer.WriteStartElementAsync(prefix: null, "SelmelixControlResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// XmlWriter rejects attributes once child content has been written, so attributes have to
		// be written before elements.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Actors/Devices/Selmelix/Protocol/Responses/SelmelixControl";

	#endregion

	#region System.Object Members

	/// <summary>
	/// Obtains a text representation of this object
	/// </summary>
	/// <returns></returns>
	public override string ToString()
	{
		StringBuilder sb = new StringBuilder();

		sb.Append("SelmelixControlResponseMessage");
		sb.Append(" { ");
		// A space is added only when PrintMembers reports output; with nothing printed the result
		// is "SelmelixControlResponseMessage { }".
		if (PrintMembers(sb)) sb.Append(' ');
		sb.Append('}');

		return sb.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

	public override int GetHashCode() => base.GetHashCode();

	public bool Equals(SelmelixControlResponseMessage? other) => object.ReferenceEquals(this, other) || base.Equals(other);

	#endregion
}
