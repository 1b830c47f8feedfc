/*
 * Holds a query string and an optional list of parameters as an immutable record, and moves it
 * between objects, JSON and XML in the urn:ieee:std:2030.5:ns namespace. Public constructors build
 * it in code. The internal JsonElement and XmlElement constructors are reached through
 * QuerySpecJsonSerializer and QuerySpecXmlSerializer. ToJson and WriteXmlElementsAsync write the
 * same two members, parameters before query, and Equals and GetHashCode both combine the query
 * text with the parameter sequence.
 */
using Torrinix.Text.Json;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Graph;

[XmlType(Namespace="urn:ieee:std:2030.5:ns", TypeName="QuerySpec")]
public sealed record QuerySpec
    : IQuerySpec
{
    // Nullable property [lift] @ parameters<IQuerySpecParameter>
    private readonly IReadOnlyList<IQuerySpecParameter>? parameters;
    // ParsedFromString 'NormalizedString' property [default] @ query
    private readonly string query;

    public QuerySpec(
        string query, 
        IEnumerable<IQuerySpecParameter>? parameters = default)
    {
        // Copying into an ImmutableArray keeps later changes to the caller's collection out of
        // this record; a null argument stays null rather than becoming an empty list.
        this.parameters = parameters?.ToImmutableArray();
        this.query = query;
    }

    /// <summary>
    /// The cast makes the call bind to the IEnumerable constructor; without it the array argument
    /// would select this constructor again. new QuerySpec("q", p1, p2) ends with a two-element
    /// list, and an explicitly empty array gives an empty list, not null.
    /// </summary>
    public QuerySpec(string query, params IQuerySpecParameter[] parameters)
        : this(query, (IEnumerable<IQuerySpecParameter>)parameters)
    {
    }
    internal QuerySpec(System.Text.Json.JsonElement json)
    {
        // Parameters are read with a Try helper, so they are treated as optional, while query is
        // read with the plain getter.
        parameters = QuerySpecParameterJsonSerializer.TryGetQuerySpecParameterArray(json, "parameters");
        query = json.GetString("query");
    }
    internal QuerySpec(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Parameter elements and the query element are both looked up with the caller's default
        // prefix.
        parameters = QuerySpecParameterXmlSerializer.TryGetQuerySpecParameterArrayFromElement(xmlElement, "parameters", defaultPrefix, nsmgr);
        query = xmlElement.GetStringFromElement("query", defaultPrefix, nsmgr);
    }

    
    /// <summary>
    /// Writes only name/value pairs, so the caller must already have started the enclosing JSON
    /// object and must close it afterwards.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteObjectArray("parameters", parameters);
        writer.WriteString("query", query);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes are written before child elements because an XmlWriter accepts attributes on
        // an element only until its content starts.
        await writer.WriteStartElementAsync(null, "QuerySpec", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    // GenerateMemberSpecificMethod<IXmlSerialize> - WriteXmlAttributesAsync
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }
    
    /// <inheritdoc/>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteObjectArrayToElementAsync("parameters", default, default, parameters).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("query", default, default, query).ConfigureAwait(false);
    }
    // GenerateMembers
    /// <inheritdoc/>
    [JsonPropertyName("parameters")]
    [XmlElement("parameters")]
    public IReadOnlyList<IQuerySpecParameter>? Parameters { get => parameters; init { parameters = value; } } // IQuerySpecParameter

    /// <inheritdoc/>
    [JsonPropertyName("query")]
    [XmlElement("query")]
    public string Query { get => query; init { query = value; } } // NormalizedString
    // ImplementEquatable

    /// <inheritdoc/>
    public bool Equals(QuerySpec? other)
    {
        // The static string.Equals compares ordinally, so queries that differ only in case are
        // unequal; parameters are compared element by element through AreSequenceEqual.
        return other is { } obj && string.Equals(query, obj.query) && EnumerableExtensions.AreSequenceEqual(parameters, obj.parameters, null);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // The hash is the sum of the query hash and the sequence hash, and a null query
        // contributes 0.
        return (query?.GetHashCode() ?? 0) + EnumerableExtensions.GetSequentalHashCode(parameters);
    }
}
