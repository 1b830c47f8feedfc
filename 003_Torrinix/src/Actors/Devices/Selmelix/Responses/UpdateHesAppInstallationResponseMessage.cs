/*
 * Carries either an HES application installation or a request error as a response bound to its
 * request, and converts it to and from JSON and XML. The success constructor also forwards an
 * optional hasMore flag to the base. Parsing reads the installation from a "result" member before
 * the base reads the shared fields from the same element. Writing wraps the base output in an
 * element in the urn:ieee:std:2030.5:ns namespace.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.HesApplications;
using Torrinix.Messaging;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix.Responses;

[XmlType("UpdateHesAppInstallationResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record UpdateHesAppInstallationResponseMessage : ResponseMessage<IHesApplicationInstallation>, IUpdateHesAppInstallationResponseMessage
{
	/// <summary>
	/// This is the only way to get the error form, since the matching constructor is private.
	/// </summary>
	public static UpdateHesAppInstallationResponseMessage ForException(RequestMessage request, RequestException e)
		=> new UpdateHesAppInstallationResponseMessage(request, e);

	private UpdateHesAppInstallationResponseMessage(IRequestMessage request, RequestException error) : base(request, error) { }

	/// <summary>
	/// Creates a success response carrying the installation.
	/// </summary>
	public UpdateHesAppInstallationResponseMessage(IRequestMessage request, IHesApplicationInstallation result, bool? hasMore = null) : base(request, result, hasMore) { }
	
	internal UpdateHesAppInstallationResponseMessage(JsonElement json)
		: base(json.TryGetHesApplicationInstallation("result"), json)
	{}

	/// <summary>
	/// The installation lookup uses an empty prefix, while the caller's defaultPrefix goes only to
	/// the base.
	/// </summary>
	internal UpdateHesAppInstallationResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement.TryGetHesApplicationInstallationFromElement("result", defaultPrefix: "", nsmgr: nsmgr), xmlElement, defaultPrefix, nsmgr)
	{}

	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// Passing null as the prefix lets the writer pick one for the namespace. The base then
		// writes attributes before child elements, the order XmlWriter requires.
		await writer.WriteStartElementAsync(null, "UpdateHesAppInstallationResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}
	
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Actors/Devices/Selmelix/Responses/UpdateHesAppInstallation";
	
	/// <inheritdoc cref="System.Object.ToString" />
	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append(nameof(UpdateHesAppInstallationResponseMessage));
		builder.Append(" { ");
		// Adds the separating space only when the base printed members; otherwise the output is
		// "UpdateHesAppInstallationResponseMessage { }".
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
	public bool Equals(UpdateHesAppInstallationResponseMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
	private UpdateHesAppInstallationResponseMessage(UpdateHesAppInstallationResponseMessage original) : base(original) { }
}
