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
/// A SetVariablesRequest object
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SetVariablesRequest")]
public sealed record SetVariablesRequest : ISetVariablesRequest {
    /// <summary>
    /// Initializes a new instance of the <see cref="SetVariablesRequest"/> class.
    /// </summary>
    /// <param name="variablesData">The variables to set.</param>
    public SetVariablesRequest(IEnumerable<ISetVariableData> variablesData)
    {
        this.VariablesData = variablesData.ToImmutableArray();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SetVariablesRequest" /> class.
    /// </summary>
    /// <param name="json"> An <see cref="JsonElement"/> with the information in it.</param>
    internal SetVariablesRequest(JsonElement json)
    {
        this.VariablesData = json.GetSetVariableDataArray("setVariableData");
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SetVariablesRequest" /> class.
    /// </summary>
    /// <param name="xmlElement"> An <see cref="XmlElement"/> containing the data for the object. </param>
    /// <param name="defaultPrefix"> The default prefix. </param>
    /// <param name="nsmgr"> The namespace manager. </param>
    internal SetVariablesRequest(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        this.VariablesData = xmlElement.GetSetVariableDataArrayFromElement("setVariableData", "", nsmgr);
    }

    /// <summary>
    /// Writes the current object to a UTF-8 encoded JSON string.
    /// </summary>
    /// <param name="writer">The writer to output to.</param>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteObjectArray("setVariableData", this.VariablesData);
    }

    /// <summary>
    /// Turns this into XML
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, nameof(SetVariablesRequest), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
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
        await writer.WriteObjectArrayToElementAsync("setVariableData", null, null, this.VariablesData).ConfigureAwait(false);
    }

    /// <summary>
    /// Gets variables to set.
    /// </summary>
    [JsonPropertyName("setVariableData")]
    [XmlElement("setVariableData")]
    public IReadOnlyList<ISetVariableData> VariablesData { get; init; }

    /// <inheritdoc />
    public bool Equals(SetVariablesRequest? other)
    {
        if (other is { } actual)
        {
            return this.VariablesData.AreSequenceEqual(actual.VariablesData);
        }

        return false;
    }

    /// <inheritdoc />
    public override int GetHashCode() => this.VariablesData.GetSequentalHashCode();
    /// <inheritdoc />
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(nameof(SetVariablesRequest));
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
        builder.Append("VariablesData = ");
        builder.Append(this.VariablesData);
        return true;
    }
}
