using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Microsoft.Extensions.Logging;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Status update response of the SELMELIX entity.
/// </summary>
[XmlType("SelmelixStatusUpdateResponse", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixStatusUpdateResponse : ISelmelixStatusUpdateResponse
{
    #region Contracts
    /// <inheritdoc cref="EqualityContract" />
    private Type EqualityContract => typeof(SelmelixStatusUpdateResponse);

    #endregion

    /// <summary>
    /// Status update response of the SELMELIX entity.
    /// </summary>
    /// <param name="status">Update status reported by the SELMELIX.</param>
    public SelmelixStatusUpdateResponse(StatusUpdateResponseStatus status)
    {
        Status = status;
    }

    /// <summary>
    /// Deserializing a given UTF8 text as <see cref="SelmelixStatusUpdateResponse"/> object.
    /// </summary>
    /// <param name="json"></param>
    internal SelmelixStatusUpdateResponse(JsonElement json)
    {
        // Reads the "status" property as a string enum, the same form that ToJson writes back out.
        Status = json.GetStatusUpdateResponseStatus("status");
    }

    /// <summary>
    /// Deserializing an instance SelmelixStatusUpdateResponse and sets its properties from an XML element.
    /// </summary>
    internal SelmelixStatusUpdateResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The empty prefix and nsmgr are passed on, so defaultPrefix is never used here; "status"
        // is looked up with no namespace prefix.
        Status = xmlElement.GetStatusUpdateResponseStatusFromElement("status", "", nsmgr);
    }

    /// <summary>
    /// Writing the JSON for an object
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteStringEnum("status", Status);
    }

    /// <summary>
    /// Writing the XML for an object
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element goes in the IEEE 2030.5 namespace, which matches the XmlType attribute on
        // this record. Changing either one alone breaks round trips.
        await writer.WriteStartElementAsync(null, "SelmelixStatusUpdateResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // The attributes must come straight after the start element and before any child element,
        // or XmlWriter rejects them.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Writing the XML attributes for an object
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Writing the XML elements for an object
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The string enum form mirrors the reader in the XML constructor, so a written value reads
        // back unchanged.
        await writer.WriteStringEnumToElementAsync("status", null, null, Status).ConfigureAwait(false);
    }

    /// <summary>
    /// Update status reported by the SELMELIX
    /// </summary>
    [JsonPropertyName("status")]
    [XmlElement("status")]
    public StatusUpdateResponseStatus Status { get; init; }

    #region Equality members

    /// <inheritdoc />
    public override string ToString()
    {
        StringBuilder builder = new();
        builder.Append("SelmelixStatusUpdateResponse");
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Guards against stack overflow if printing ever recurses through nested members.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Status = ");
        builder.Append(Status.ToString());
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // EqualityContract is mixed into the hash, so equal values of different record types still
        // tend to hash apart.
        return (EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<StatusUpdateResponseStatus>.Default.GetHashCode(Status));
    }

    /// <inheritdoc/>
    public bool Equals(SelmelixStatusUpdateResponse? other)
    {
        // Reference equality short-circuits first. A null other is unequal, and a matching
        // EqualityContract is required before Status is compared.
        return (object)this == other || ((object?)other is not null && this.EqualityContract == other.EqualityContract && EqualityComparer<StatusUpdateResponseStatus>.Default.Equals(Status, other.Status));
    }

    /// <summary>
    /// Copy Constructor
    /// </summary>
    private SelmelixStatusUpdateResponse(SelmelixStatusUpdateResponse original)
    {
        // The copy constructor backs the with-expression, so every property added later must be
        // copied here too.
        Status = original.Status;
    }
    #endregion
}
