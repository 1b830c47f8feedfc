using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <inheritdoc cref="ISubsystemStatus" />
[XmlType("SubsystemStatus", Namespace = "urn:ieee:std:2030.5:ns")]
public record SubsystemStatus : ISubsystemStatus
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SubsystemStatus"/> class.
    /// </summary>
    /// <param name="alertCodes"><inheritdoc cref="AlertCodes" path="/summary"/></param>
    public SubsystemStatus(IEnumerable<string>? alertCodes = default) =>
        AlertCodes = alertCodes?.ToImmutableArray();

    /// <summary>
    /// Initializes a new instance of the <see cref="SubsystemStatus"/> class.
    /// </summary>
    /// <param name="json">The <see cref="JsonElement"/> from which the <see cref="SubsystemStatus"/> is parsed.</param>
    internal SubsystemStatus(JsonElement json) =>
        AlertCodes = json.TryGetStringArray("errors");

    /// <summary>
    /// Initializes a new instance of the <see cref="SubsystemStatus"/> class.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> from which the <see cref="SubsystemStatus"/> is parsed.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to resolve namespaces.</param>
    internal SubsystemStatus(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        AlertCodes = xmlElement.TryGetStringArrayFromElement("errors", defaultPrefix: defaultPrefix, nsmgr);

    /// <inheritdoc />
    public virtual void ToJson(Utf8JsonWriter writer) =>
        writer.SafeWriteStringArray("errors", AlertCodes);

    /// <inheritdoc />
    public virtual async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is written in the IEEE 2030.5 namespace with no prefix of its own, so the
        // writer picks or reuses one. The local name must match the XmlType name for readers to
        // find it.
        await writer.WriteStartElementAsync(null, "SubsystemStatus", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child element, because an XmlWriter cannot add
        // attributes to a start tag once content has begun.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // This call is virtual, so derived records add their child elements inside this same
        // wrapper element.
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer) =>
        default; // No attributes to write for SubsystemStatus.

    /// <inheritdoc />
    public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer) =>
        await writer.SafeWriteStringArrayToElementAsync("errors", null, null, AlertCodes).ConfigureAwait(false);

    /// <inheritdoc/>
    [XmlElement("errors")]
    [JsonPropertyName("errors")]
    public IReadOnlyList<string>? AlertCodes { get; init; }

    /// <inheritdoc />
    public virtual bool Equals(SubsystemStatus? other) =>
        other is not null &&
            AlertCodes.AreSequenceEqual(other.AlertCodes);

    /// <inheritdoc />
    public override int GetHashCode() =>
        AlertCodes.GetSequentalHashCode();

    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append(nameof(SubsystemStatus));
        sb.Append(" { ");
        // The space is added only when PrintMembers reports that it wrote something, giving output
        // such as "SubsystemStatus { AlertCodes = ... }".
        if (PrintMembers(sb))
            sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    /// <remarks>
    /// It is <see langword="virtual"/> to support derived class's implementation.
    /// </remarks>
    /// <inheritdoc cref="object.ToString()" />
    protected virtual bool PrintMembers(StringBuilder builder)
    {
        // This throws InsufficientExecutionStackException instead of overflowing the stack when
        // nested records print each other recursively.
        RuntimeHelpers.EnsureSufficientExecutionStack();

        builder.Append("AlertCodes = ");
        // A null AlertCodes appends nothing, so the output reads "AlertCodes = ".
        builder.Append(AlertCodes);
        return true;
    }

    /// <remarks>
    /// It is <see langword="virtual"/> to support derived class's implementation of the copy constructor.
    /// </remarks>
    /// <inheritdoc cref="object()" />
    protected SubsystemStatus(SubsystemStatus original)
    {
        // The list reference is shared rather than copied, so a record made with a with-expression
        // points at the same AlertCodes instance.
        AlertCodes = original.AlertCodes;
    }
}
