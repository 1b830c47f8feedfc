/*
 * Holds a request that carries an optional control id on top of the base request fields, under the
 * XML type and namespace declared on the record. An instance is built from arguments, a JSON
 * element or an XML element, and all three put the id in ControlId. The JSON and XML writers emit
 * it under the same "data" name the readers use. Equality, hashing, printing and copying are
 * written out by hand, and each of them chains to the base record before handling controlId.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Request to clean data from a control.
/// </summary>
[XmlType("HesApplicationCleanControlDataRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HesApplicationCleanControlDataRequest : HesApplicationRequest, IHesApplicationCleanControlDataRequest
{
    private readonly string? controlId;

    /// <inheritdoc/>
    protected override Type EqualityContract
    {
        // Reports this exact runtime type as the equality contract used by record equality.
        get => typeof(HesApplicationCleanControlDataRequest);
    }

    /// <summary>
    /// Creates a new instance of <see cref="HesApplicationCleanControlDataRequest"/>.
    /// </summary>
    /// <param name="controlId">Id of control to clean.</param>
    /// <param name="installationId">Id of installation.</param>
    public HesApplicationCleanControlDataRequest(Guid installationId, string? controlId = null)
        : base(installationId)
    {
        ControlId = controlId;
    }

    internal HesApplicationCleanControlDataRequest(JsonElement json) : base(json)
    {
        // Reads the same "data" key that ToJson writes, so a JSON round trip keeps the id.
        ControlId   = json.TryGetString("data");
    }

    internal HesApplicationCleanControlDataRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        ControlId = xmlElement.TryGetStringFromElement("data", defaultPrefix, nsmgr);
    }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // The base fields go first, and the id follows them in the same JSON object.
        writer.SafeWriteString("data", ControlId);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace match the XmlType attribute on the record.
        await writer.WriteStartElementAsync(null, "HesApplicationCleanControlDataRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes must be written before any child element, because XmlWriter cannot add
        // attributes once child content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("data", null, null, ControlId).ConfigureAwait(false);
    }

    /// <summary>
    /// Control id to remove the data. 
    /// </summary>
    [JsonPropertyName("data")]
    [XmlElement("data")]
    public string? ControlId
    {
        get => controlId;
        init => controlId = value;
    }

    /// <inheritdoc/>
    [JsonPropertyName("type")]
    [XmlElement("type")]
    public override HesApplicationRequestType Type => HesApplicationRequestType.CleanControlDataRequest;

    /// <inheritdoc/>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("HesApplicationCleanControlDataRequest");
        builder.Append(" { ");

        // PrintMembers here always returns true, so a space always comes before the closing brace,
        // giving "HesApplicationCleanControlDataRequest { ..., ControlId = abc }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');

        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("ControlId = ");
        // A null id appends nothing, which leaves "ControlId = " with no value after it.
        builder.Append(ControlId);

        return true;
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Multiplies the base hash and adds the id's hash, and the default comparer gives 0 for a
        // null id.
        return (base.GetHashCode() * -1521134295) + EqualityComparer<string?>.Default.GetHashCode(controlId);
    }

    /// <inheritdoc/>
    public bool Equals(HesApplicationCleanControlDataRequest? other)
    {
        // The control id is compared ordinally only after base.Equals succeeds.
        return ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<string?>.Default.Equals(controlId, other!.controlId));
    }

    /// <summary>
    /// This copy constructor is used by with-expressions, and it copies the backing field directly.
    /// </summary>
    private HesApplicationCleanControlDataRequest(HesApplicationCleanControlDataRequest original) : base(original)
    {
        controlId = original.controlId;
    }
}
