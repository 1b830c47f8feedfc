/*
 * Models a response that carries a list of tariffs and moves it between objects, JSON and XML.
 * TariffsResponse holds the list as an immutable snapshot. The JSON and XML constructors read it
 * under the "tariffs" key, and ToJson and ToXmlAsync write it back under the same key, with the
 * XML wrapped in a TariffsResponse element in the IEEE 2030.5 namespace. Equality, hashing and
 * printing use only Tariffs. Two static classes add extension readers for single responses and
 * lists from a JsonElement or an XmlElement, each routing to the internal constructors.
 */
using System;
using System.Xml;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Tariffs.Responses;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TariffsResponse")]
public sealed record TariffsResponse : ITariffsResponse, IEquatable<TariffsResponse>
{
    private Type? EqualityContract => typeof(TariffsResponse);

    /// <summary>
    /// Snapshots the input with ToImmutableArray, so adding to a List passed here afterwards leaves
    /// Tariffs unchanged. A null argument leaves Tariffs null rather than empty.
    /// </summary>
    public TariffsResponse(IEnumerable<ITariff>? tariffs = default)
        => this.Tariffs = tariffs?.ToImmutableArray();

    /// <summary>
    /// Tariffs is typed as nullable, so code that reads a parsed response must allow for it to be
    /// null.
    /// </summary>
    internal TariffsResponse(JsonElement json)
       => this.Tariffs = json.TryGetTariffArray("tariffs");

    /// <summary>
    /// "tariffs" is looked up with defaultPrefix through nsmgr.
    /// </summary>
    internal TariffsResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
       => this.Tariffs = xmlElement.TryGetTariffArrayFromElement("tariffs", defaultPrefix, nsmgr);

    public void ToJson(Utf8JsonWriter writer)
       => writer.SafeWriteObjectArray("tariffs", this.Tariffs);

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes go out before child elements because an XmlWriter accepts attributes only
        // while the start tag is still open.
        await writer.WriteStartElementAsync(null, "TariffsResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        => new();

    /// <summary>
    /// Writes the list under "tariffs", passing default for the prefix and namespace arguments.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        => await writer.SafeWriteObjectArrayToElementAsync("tariffs", default, default, this.Tariffs).ConfigureAwait(false);

    [JsonPropertyName("tariffs"), XmlElement("tariffs")]
    public IReadOnlyList<ITariff>? Tariffs { get; init; }

    /// <summary>
    /// Compares only the Tariffs sequences through AreSequenceEqual, so two responses built from
    /// separate lists can be equal. GetHashCode below likewise hashes only Tariffs.
    /// </summary>
    public bool Equals(TariffsResponse? other)
        => other is not null
        && this.Tariffs.AreSequenceEqual(other.Tariffs);

    public override int GetHashCode() => this.Tariffs.GetSequentalHashCode();

    /// <summary>
    /// Produces record-style text such as "TariffsResponse { Tariffs = ... }". Because PrintMembers
    /// returns true, the space before the closing brace is always added.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("TariffsResponse");
        builder.Append(" { ");
        if (this.PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted, which
        // guards the printing of deeply nested objects.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Tariffs = ");
        // StringBuilder.Append(object) uses the list's own ToString and appends nothing for null,
        // so a response without tariffs prints "TariffsResponse { Tariffs =  }".
        builder.Append(this.Tariffs);
        return true;
    }

    /// <summary>
    /// Copy constructor behind with-expressions. It copies the Tariffs reference, so the clone and
    /// the original share the same list instance.
    /// </summary>
    private TariffsResponse(TariffsResponse original)
    {
        this.Tariffs = original.Tariffs;
    }
}

/// <summary>
/// The element overload calls the internal JSON constructor. The property and array overloads hand
/// that overload to GetObject, TryGetObject or GetObjectArray as the per-element reader.
/// </summary>
public static class TariffsResponseJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffsResponse GetTariffsResponse(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffsResponse GetTariffsResponse(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetTariffsResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffsResponse? TryGetTariffsResponse(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetTariffsResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffsResponse> GetTariffsResponseArray(this JsonElement element)
        => element.GetObjectArray(GetTariffsResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffsResponse> GetTariffsResponseArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetTariffsResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffsResponse>? TryGetTariffsResponseArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetTariffsResponse);
}

/// <summary>
/// When no prefix or manager is supplied, each method uses "ns" and a manager built from the
/// element for that prefix and the 2030.5 namespace, then builds each object through the element
/// overload.
/// </summary>
public static class TariffsResponseXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffsResponse GetTariffsResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffsResponse GetTariffsResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffsResponseFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffsResponse? TryGetTariffsResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffsResponseFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffsResponse> GetTariffsResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffsResponseFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffsResponse>? TryGetTariffsResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffsResponseFromElement);
}
