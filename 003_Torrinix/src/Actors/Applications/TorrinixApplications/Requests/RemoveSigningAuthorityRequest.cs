namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Text.Json;

/// <summary>
/// A request to remove a signing authority device
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveSigningAuthorityRequest")]
public sealed record RemoveSigningAuthorityRequest : IRemoveSigningAuthorityRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
	/// <summary>
	/// Create a new request to remove a device, and optionally remove the device certificate as allowed for signing authority.
	/// </summary>
	/// <param name="id">The unique identifier of the device to be removed</param>
	/// <param name="purgeCertificate">Whether or not the device certificate should be removed from the signing authority certificate set.</param>
	public RemoveSigningAuthorityRequest(Guid id, bool? purgeCertificate = default)
	{
		this.Id = id;
		this.PurgeCertificate = purgeCertificate;
	}

	/// <summary>
	/// A missing or malformed id is handled by GetGuid, while purgeCertificate may be absent and
	/// then stays null.
	/// </summary>
	internal RemoveSigningAuthorityRequest(JsonElement json)
	{
		this.Id = json.GetGuid("id");
		this.PurgeCertificate = json.TryGetBoolean("purgeCertificate");
	}

	/// <summary>
	/// Reads the same two fields from child elements; the element names must agree with the
	/// XmlElement attributes on the properties.
	/// </summary>
	internal RemoveSigningAuthorityRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		this.Id = xmlElement.GetGuidFromElement("id", defaultPrefix, nsmgr);
		this.PurgeCertificate = xmlElement.TryGetBooleanFromElement("purgeCertificate", defaultPrefix, nsmgr);
	}

	public void ToJson(Utf8JsonWriter writer)
	{
		writer.WriteGuid("id", this.Id);
		// A null PurgeCertificate is passed to SafeWriteBoolean rather than being turned into
		// false, so unset and false stay distinct.
		writer.SafeWriteBoolean("purgeCertificate", this.PurgeCertificate);
	}

	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The wrapper element carries the IEEE 2030.5 namespace with no prefix; the child elements
		// written next pass a null namespace.
		await writer.WriteStartElementAsync(null, "RemoveSigningAuthorityRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes have to be written before any child element, which is why this call precedes
		// the element writes.
		await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		// This type writes no attributes, so it returns a completed task.
		return default;
	}

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		// Id comes before purgeCertificate, the same order the constructors read them in.
		await writer.WriteGuidToElementAsync("id", null, null, this.Id).ConfigureAwait(false);
		await writer.SafeWriteBooleanToElementAsync("purgeCertificate", null, null, this.PurgeCertificate).ConfigureAwait(false);
	}

	/// <summary>
	/// The globally unique registration identifier for the device (from the signing authority) to remove
	/// </summary>
	[JsonPropertyName("id")]
	[XmlElement("id")]
	public Guid Id { get; init; }

	/// <summary>
	/// Whether or not the device certificate should be removed from the allowed signing authority certificate set.
	/// </summary>
	[JsonPropertyName("purgeCertificate")]
	[XmlElement("purgeCertificate")]
	public bool? PurgeCertificate { get; init; }
}
