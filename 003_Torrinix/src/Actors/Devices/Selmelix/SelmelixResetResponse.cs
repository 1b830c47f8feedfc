using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Response from the `/selmelix` resource to the <see cref="SelmelixForceResetRequest"/>.
/// </summary>
[XmlType("SelmelixResetResponse", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixResetResponse : ISelmelixResetResponse
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SelmelixResetResponse"/> class.
    /// </summary>
    /// <param name="status"><inheritdoc cref="Status" path="/summary"/></param>
    public SelmelixResetResponse(ResetStatusType status) =>
        Status = status;

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmelixResetResponse"/> class.
    /// </summary>
    /// <param name="json">The <see cref="JsonElement"/> from which the object is parsed.</param>
    internal SelmelixResetResponse(JsonElement json) =>
        Status = json.GetResetStatusType("status");

    /// <summary>
    /// Initializes a new instance of the <see cref="SelmelixResetResponse"/> class.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> from which the <see cref="SelmelixResetResponse"/> is parsed.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to resolve namespaces.</param>
    internal SelmelixResetResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        Status = xmlElement.GetResetStatusTypeFromElement("status", defaultPrefix, nsmgr);

    /// <inheritdoc />
    public void ToJson(Utf8JsonWriter writer) =>
        writer.WriteStringEnum("status", Status);

    /// <inheritdoc />
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace match the XmlType declared on this record, so the output
        // can be read back by the XML constructor.
        await writer.WriteStartElementAsync(null, "SelmelixResetResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before elements, because the start tag closes as soon as
        // child content is written.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // The status child element is written without a prefix or namespace of its own.
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) =>
        default; // No attributes to write for SelmelixResetResponse.

    /// <inheritdoc />
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer) =>
        await writer.WriteStringEnumToElementAsync("status", null, null, Status).ConfigureAwait(false);

    /// <inheritdoc/>
    [XmlElement("status")]
    [JsonPropertyName("status")]
    public ResetStatusType Status { get; init; }

    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append(nameof(SelmelixResetResponse));
        sb.Append(" { ");
        // The trailing space is added only when a member was printed, giving output such as
        // "SelmelixResetResponse { Status = X }".
        if (this.PrintMembers(sb))
            sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    /// <inheritdoc cref="object.ToString()" />
    private bool PrintMembers(StringBuilder builder)
    {
        // This throws InsufficientExecutionStackException instead of crashing when printing
        // recurses deeply.
        RuntimeHelpers.EnsureSufficientExecutionStack();

        builder.Append("Status = ");
        // The enum is appended through its ToString, which yields the member name, or the number
        // for an undefined value.
        builder.Append(Status);
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode() =>
        EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<ResetStatusType>.Default.GetHashCode(Status);

    /// <inheritdoc />
    public bool Equals(SelmelixResetResponse? other) =>
        ReferenceEquals(this, other) ||
        (other is not null && EqualityContract == other.EqualityContract && Status == other.Status);

    /// <inheritdoc cref="object()" />
    private SelmelixResetResponse(SelmelixResetResponse original)
    {
        // The record is sealed, so the copy constructor is private. It is still what
        // with-expressions call to clone the instance before applying init changes.
        Status = original.Status;
    }
}
