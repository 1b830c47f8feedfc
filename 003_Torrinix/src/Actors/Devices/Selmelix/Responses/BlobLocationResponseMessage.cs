/*
 * Holds either a blob location result or a request error as a response tied to its request, and
 * converts it to and from JSON and XML. Parsing reads the result from a "result" member, then lets
 * the base read the shared fields from the same element. The record has no fields of its own, so
 * it leaves printing, hashing and equality to the base.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix.Responses;

[XmlType("BlobLocationResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record BlobLocationResponseMessage : ResponseMessage<IBlobLocationResponse>, IBlobLocationResponseMessage
{
	public static BlobLocationResponseMessage ForException(RequestMessage request, RequestException e)
		=> new BlobLocationResponseMessage(request, e);

	private BlobLocationResponseMessage(IRequestMessage request, RequestException error) : base(request, error) { }

	public BlobLocationResponseMessage(IRequestMessage request, IBlobLocationResponse result) : base(request, result) { }
	
	internal BlobLocationResponseMessage(JsonElement json)
		: base(json.TryGetBlobLocationResponse("result"), json)
	{}

	/// <summary>
	/// The result lookup passes an empty prefix, while the caller's defaultPrefix goes only to the
	/// base for the shared fields.
	/// </summary>
	internal BlobLocationResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement.TryGetBlobLocationResponseFromElement("result", defaultPrefix: "", nsmgr: nsmgr), xmlElement, defaultPrefix, nsmgr)
	{}

	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "BlobLocationResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// XmlWriter needs attributes right after the start tag and before any child element, so
		// the base attribute writer must run before the element writer.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}
	
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Actors/Devices/Selmelix/Responses/BlobLocation";
	
	/// <inheritdoc cref="System.Object.ToString" />
	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append(nameof(BlobLocationResponseMessage));
		builder.Append(" { ");
		// The space is added only when members were printed, so an empty record prints as
		// "BlobLocationResponseMessage { }".
		if (PrintMembers(builder))
			builder.Append(' ');
		builder.Append('}');
		return builder.ToString();
	}
	
	protected override bool PrintMembers(StringBuilder builder)
	{
		return base.PrintMembers(builder);
	}
	
	/// <inheritdoc cref="object.GetHashCode" />
	public override int GetHashCode() => base.GetHashCode();

	/// <inheritdoc cref="object.Equals(object?)" />
	public bool Equals(BlobLocationResponseMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
	/// <summary>
	/// Copy constructor used by with expressions; it clones only what the base holds.
	/// </summary>
	private BlobLocationResponseMessage(BlobLocationResponseMessage original) : base(original) { }
}
