using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// A `HesApplicationRequest` in the `Torrinix.Actors.HesApplications` namespace.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplicationRequest")]
public abstract record HesApplicationRequest : IHesApplicationRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Gets the discriminator marker type.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("type")]
    [System.Xml.Serialization.XmlElement("type")]
    public abstract HesApplicationRequestType Type { get; }
    /// <summary>
    /// Constructs a new instance of a <see cref="HesApplicationRequest"/>.
    /// </summary>
    /// <param name="installationId">
    /// <b>XSD Documentation:</b> <p><summary>Unique identifier of a `HesApplicationInstallation`.</summary></p>
    /// </param>
    protected HesApplicationRequest(Guid installationId)
    {
        this.InstallationId = installationId;
    }
    /// <summary>
    /// Constructs a new instance of a <see cref="HesApplicationRequest"/> from the supplied <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="json">The <see cref="JsonElement"/> to read.</param>
    protected HesApplicationRequest(JsonElement json)
    {
            // Type is abstract, so this call runs the derived override before the derived
            // constructor body has run. The override must not depend on instance state set there.
            // A payload whose "type" names a different request type is rejected before any field
            // is read.
            if (json.GetHesApplicationRequestType("type") != this.Type) { throw new System.Text.Json.JsonException("Invalid discriminator specified."); }
            // installationId is read only after the discriminator check passes, so a mismatched
            // payload never half-populates the record.
            this.InstallationId = json.GetGuid("installationId");
    }
            /// <summary>
        /// Constructs a new instance of a <see cref="HesApplicationRequest"/> from the supplied <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The <see cref="XmlElement"/> to read.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/>.</param>
        protected HesApplicationRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // The "type" element is looked up with the caller's defaultPrefix, as is installationId
            // below. Both lookups use the same prefix, so changing it
            // changes which elements match.
            if (xmlElement.GetHesApplicationRequestTypeFromElement("type", defaultPrefix, nsmgr) != this.Type) { throw new System.Text.Json.JsonException("Invalid discriminator specified."); }
            this.InstallationId = xmlElement.GetGuidFromElement("installationId", defaultPrefix, nsmgr);
        }
        /// <summary>
        /// Writes the <see cref="HesApplicationRequest"/> to a <see cref="Utf8JsonWriter"/> as JSON.
        /// </summary>
        /// <param name="writer">The <see cref="Utf8JsonWriter"/>.</param>
        public virtual void ToJson(Utf8JsonWriter writer)
        {
               // JSON readers here look members up by name, so installationId may come before
               // "type" without affecting dispatch on read.
               writer.WriteGuid("installationId", this.InstallationId);
            writer.WriteStringEnum<HesApplicationRequestType>("type", this.Type);
        }
/// <summary>
/// Writes the object as Xml.
/// </summary>
/// <param name="writer">The <see cref="XmlWriter"/> to be written to.</param>
/// <returns>Returns a <see cref="ValueTask"/>.</returns>
public virtual async ValueTask ToXmlAsync(XmlWriter writer)
{
    // The root element is always named HesApplicationRequest in this namespace. The concrete
    // request is told apart only by the "type" child written in WriteXmlElementsAsync.
    await writer.WriteStartElementAsync(prefix: null, localName: "HesApplicationRequest", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

    // XmlWriter requires attributes to be written before any child content, so this call must stay
    // ahead of WriteXmlElementsAsync.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    // This closes the element opened above. Overrides of the two hooks must leave the writer at
    // the same depth, or this ends the wrong element.
    await writer.WriteEndElementAsync().ConfigureAwait(false);
}
            /// <summary>
        /// Writes the object attributes to <see cref="XmlWriter"/>.
        /// </summary>
        /// <param name="writer">The <see cref="XmlWriter"/>.</param>
        /// <returns>Returns a <see cref="ValueTask"/>.</returns>
        public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer) => default;
        /// <summary>
        /// Writes the object elements to <see cref="XmlWriter"/>.
        /// </summary>
        /// <param name="writer">The <see cref="XmlWriter"/>.</param>
        /// <returns>Returns a <see cref="ValueTask"/>.</returns>
        public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
               // Passing null prefix and namespace lets the child elements inherit the namespace
               // of the enclosing element.
               await writer.WriteGuidToElementAsync("installationId", null, null, this.InstallationId).ConfigureAwait(false);
            await writer.WriteStringEnumToElementAsync<HesApplicationRequestType>("type", null, null, this.Type).ConfigureAwait(false);
        }
/// <summary>
/// <b>XSD Documentation:</b> <p><summary>Unique identifier of a `HesApplicationInstallation`.</summary></p>
/// </summary>
[System.Text.Json.Serialization.JsonPropertyName("installationId")]
[System.Xml.Serialization.XmlElement("installationId")]
    public Guid InstallationId { get; init; }
/// <inheritdoc />
public override string ToString()
{
    // This mirrors the record-generated ToString format. For example, "HesApplicationRequest {
    // InstallationId = <guid>, Type = EchoRequest }".
    StringBuilder builder = new StringBuilder();
    builder.Append("HesApplicationRequest");
    builder.Append(@" { ");
    // The trailing space is appended only when PrintMembers reports that it wrote something. This
    // version always returns true, but derived overrides may return false.
    if (PrintMembers(builder))
        builder.Append(' ');
    builder.Append('}');
    return builder.ToString();
}
/// <summary>
/// Builds the <see cref="StringBuilder"/>.
/// </summary>
/// <param name="builder">The <see cref="StringBuilder"/>.</param>
protected virtual bool PrintMembers(StringBuilder builder)
{
    // EnsureSufficientExecutionStack throws InsufficientExecutionStackException when printing
    // nested members recurses too deeply, instead of overflowing the stack.
    System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();

    // Members print in the order InstallationId, then Type. Derived overrides that call the base
    // can append after ", Type = ...".
    builder.Append("InstallationId = ");
    builder.Append(this.InstallationId.ToString());
    builder.Append(", Type = ");
    builder.Append(this.Type.ToString());
    return true;
}
}
