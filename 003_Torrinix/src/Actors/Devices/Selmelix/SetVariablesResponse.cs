/*
 * Holds the list of results for a set-variables exchange and converts it to and from JSON and XML
 * under the name setVariableResult. Values arrive through the public constructor, the internal
 * JSON or XML constructors (reached through the matching serializer extensions), or the copy
 * constructor used by with-expressions. Equality and hashing compare the list contents in order
 * rather than the list reference.
 */
using System.Xml.Serialization;
using System.Xml;
using Torrinix.Graph;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Defines <c>sequence SetVariablesResponse</c>.
/// </summary>
/// <remarks>
/// <list type="bullet">
/// <item><c>QName</c> = <c>urn:ieee:std:2030.5:ns:SetVariablesResponse</c></item>
/// </list>
/// </remarks>
[XmlType("SetVariablesResponse", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SetVariablesResponse : ISetVariablesResponse
{
    /// <summary>
    /// Array of <c>SetVariableResult</c> elements.
    /// </summary>
    [XmlElement("setVariableResult")]
    [JsonPropertyName("setVariableResult")]
    public IReadOnlyList<ISetVariableResult> VariablesResult { get; init; }

    public SetVariablesResponse(IEnumerable<ISetVariableResult> variablesResult = default)
    {
        // ToImmutableArray copies the input, so later changes to the caller's collection do not
        // show here. A null argument leaves VariablesResult null.
        this.VariablesResult = variablesResult?.ToImmutableArray();
    }

    internal SetVariablesResponse(JsonElement json)
    {
        this.VariablesResult = json.TryGetSetVariableResultArray("setVariableResult");
    }

    internal SetVariablesResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        VariablesResult = xmlElement.TryGetSetVariableResultArrayFromElement("setVariableResult", "", nsmgr);
    }

    /* Serializers */

    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteObjectArray("setVariableResult", this.VariablesResult);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {

        // XmlWriter requires attributes after the start element and before any child content, so
        // WriteXmlAttributesAsync must run before WriteXmlElementsAsync.
        await writer.WriteStartElementAsync(null, "SetVariablesResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteObjectArrayToElementAsync("setVariableResult", null, null, this.VariablesResult).ConfigureAwait(false);
    }

    /* Equality */

    public bool Equals(SetVariablesResponse other) =>
        other is not null
        && VariablesResult.AreSequenceEqual(other.VariablesResult);

    /// <summary>
    /// Hashes the items in sequence. Two responses that Equals treats as equal, such as two
    /// separate lists holding the same results in the same order, therefore share a hash code.
    /// </summary>
    public override int GetHashCode() => VariablesResult.GetSequentalHashCode();

    /* Copy constructor */

    private SetVariablesResponse(SetVariablesResponse original)
    {
        this.VariablesResult = original.VariablesResult;
    }

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("SetVariablesResponse { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc cref="PrintMembers"/>
    private bool PrintMembers(StringBuilder builder)
    {
        // EnsureSufficientExecutionStack throws InsufficientExecutionStackException when too
        // little stack remains, instead of overflowing while nested members print recursively.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("VariablesResult = ");
        builder.Append(this.VariablesResult);
        return true;
    }

}
