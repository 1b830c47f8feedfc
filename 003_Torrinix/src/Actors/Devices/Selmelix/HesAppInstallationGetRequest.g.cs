#nullable enable
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Text;
using System.Runtime.CompilerServices;
using Microsoft.Graph.Models;
using System.Xml;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// A HesAppInstallationGetRequest object
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesAppInstallationGetRequest")]
public sealed record HesAppInstallationGetRequest : IHesAppInstallationGetRequest {
    /// <summary>
    /// Initializes a new instance of the <see cref="HesAppInstallationGetRequest"/> class.
    /// </summary>
    /// <param name="hesAppId">The Hes App Id</param>
    public HesAppInstallationGetRequest(Guid? hesAppId = null)
    {
        this.HesAppId = hesAppId;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="HesAppInstallationGetRequest" /> class.
    /// </summary>
    /// <param name="json"> An <see cref="JsonElement"/> with the information in it.</param>
    internal HesAppInstallationGetRequest(JsonElement json)
    {
        this.HesAppId = json.TryGetGuid("hesAppId");
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="HesAppInstallationGetRequest" /> class.
    /// </summary>
    /// <param name="xmlElement"> An <see cref="XmlElement"/> containing the data for the object. </param>
    /// <param name="defaultPrefix"> The default prefix. </param>
    /// <param name="nsmgr"> The namespace manager. </param>
    internal HesAppInstallationGetRequest(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        this.HesAppId = xmlElement.TryGetGuidFromElement("hesAppId", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes the current object to a UTF-8 encoded JSON string.
    /// </summary>
    /// <param name="writer">The writer to output to.</param>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteGuid("hesAppId", this.HesAppId);
    }

    /// <summary>
    /// Turns this into XML
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, nameof(HesAppInstallationGetRequest), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Write data to Xml Attributes.
    /// </summary>
    /// <param name="writer">A <see cref="XmlWriter"/> to write too.</param>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => ValueTask.CompletedTask;

    /// <summary>
    /// Write data to Xml.
    /// </summary>
    /// <param name="writer">A <see cref="XmlWriter"/> to write too.</param>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteGuidToElementAsync("hesAppId", null, null, this.HesAppId).ConfigureAwait(false);
    }

    /// <summary>
    /// Gets the request's HES application ID.
    /// </summary>
    [JsonPropertyName("hesAppId")]
    [XmlElement("hesAppId")]
    public Guid? HesAppId { get; init; }

    /// <inheritdoc />
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(nameof(HesAppInstallationGetRequest));
        builder.Append(" { ");

        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("HesAppId = ");
        builder.Append(this.HesAppId.ToString());
        return true;
    }
}
