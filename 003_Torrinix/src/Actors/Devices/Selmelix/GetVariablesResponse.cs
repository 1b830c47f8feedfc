/*
 * Holds the list of per-variable results for a get-variables reply and converts it between an
 * in-memory immutable form, JSON and XML. The public constructor stores an immutable copy of the
 * given sequence. The internal JSON and XML constructors read 'getVariableResult' children through
 * extension readers and are called by the matching serializer classes. ToXmlAsync wraps the
 * attribute and element writers in a GetVariablesResponse start and end element. Equality and
 * hashing depend only on that one list.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

[XmlType("GetVariablesResponse", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record GetVariablesResponse :
    IGetVariablesResponse,
    IEquatable<GetVariablesResponse>
{
    private readonly IReadOnlyList<IGetVariableResult> _variablesResult;

    public GetVariablesResponse(IEnumerable<IGetVariableResult> variablesResult)
    {
        // ToImmutableArray enumerates the input once and keeps an immutable result, so later edits
        // to a caller's mutable list do not show through.
        VariablesResult = variablesResult.ToImmutableArray();
    }

    internal GetVariablesResponse(JsonElement json)
    {
        VariablesResult = json.GetGetVariableResultArray("getVariableResult");
    }

    internal GetVariablesResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Passes the defaultPrefix given to this constructor, so child lookup uses the caller's
        // prefix.
        VariablesResult =
            xmlElement.GetGetVariableResultArrayFromElement("getVariableResult", defaultPrefix: defaultPrefix,
                nsmgr: nsmgr);
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        // Only the named array property is written here, with no object start or end, so this must
        // be called inside an object the caller has already opened.
        writer.WriteObjectArray("getVariableResult", VariablesResult);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer
            .WriteStartElementAsync(null, "GetVariablesResponse", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        // Attributes have to be written before any child element, because XmlWriter cannot add
        // attributes once element content has begun.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // This record has no XML attributes, so an already completed task is returned.
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Each item of the list is written as a 'getVariableResult' child element.
        await writer.WriteObjectArrayToElementAsync("getVariableResult", null, null,
            values: VariablesResult)
            .ConfigureAwait(false);
    }

    [XmlElement("getVariableResult")]
    [JsonPropertyName("getVariableResult")]
    public IReadOnlyList<IGetVariableResult> VariablesResult
    {
        get => _variablesResult;
        init => _variablesResult = value;
    }

    /// <inheritdoc />
    public bool Equals(GetVariablesResponse? other)
    {
        if (other is null)
        {
            return false;
        }

        // The list is the record's only field, so equality rests wholly on AreSequenceEqual over
        // the two lists.
        return VariablesResult.AreSequenceEqual(other.VariablesResult);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // The hash comes from the same list that Equals compares, so both overrides depend on one
        // field.
        return VariablesResult.GetSequentalHashCode();
    }

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("GetVariablesResponse");
        builder.Append(" { ");
        // PrintMembers always returns true, so a space is always added before the closing brace.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // If the stack runs low while printing deeply nested members, this throws
        // InsufficientExecutionStackException rather than overflowing the stack.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("VariablesResult = ");
        builder.Append(VariablesResult);
        return true;
    }
}
