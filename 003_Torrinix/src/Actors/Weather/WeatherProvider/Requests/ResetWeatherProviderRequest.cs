/*
 * Holds an optional reset reason for the weather provider and moves it between JSON, XML and text.
 * The public constructor takes the value directly, and the two internal constructors read it from
 * a JSON property or XML child named "reason". ToJson, ToXmlAsync and ToString write the value
 * back under the same name. Because reading and writing share the "reason" name, a round trip
 * through either format keeps the value.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

/// <summary>
/// Request to reset the weather provider.
/// </summary>
[XmlType(TypeName = "ResetWeatherProviderRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ResetWeatherProviderRequest : IResetWeatherProviderRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ResetWeatherProviderRequest" /> class.
    /// </summary>
    /// <param name="reason">Optional reason for the reset.</param>
    public ResetWeatherProviderRequest(string? reason = null)
    {
        // Leaving the argument out gives a null Reason, which is a valid request with no
        // explanation.
        Reason = reason;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResetWeatherProviderRequest" /> class.
    /// </summary>
    /// <paramref name="json">The json element to read from.</paramref>
    internal ResetWeatherProviderRequest(JsonElement json)
    {
        // The key read here is the one ToJson writes.
        Reason = json.TryGetString("reason");
    }

    internal ResetWeatherProviderRequest(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager? nsmgr)
    {
        // Forwarding the caller's prefix and namespace manager makes the "reason" lookup resolve
        // in the caller's namespace setup instead of a fixed one.
        Reason = xmlElement.TryGetStringFromElement("reason", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Optional reason for resetting the provider
    /// </summary>
    [JsonPropertyName("reason")]
    [XmlElement(ElementName = "reason")]
    public string? Reason { get; init; }

    /// <summary>
    /// This replaces the record's generated ToString. For example, Reason "storm" prints
    /// "ResetWeatherProviderRequest { Reason = storm }", and a null Reason prints
    /// "ResetWeatherProviderRequest { Reason =  }" with two spaces.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new();
        sb.Append("ResetWeatherProviderRequest");
        sb.Append(" { ");
        // PrintMembers returns true in every case, so the space before the closing brace is always
        // written.
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // This throws InsufficientExecutionStackException when the stack is nearly used up,
        // instead of overflowing during deeply nested printing.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Reason = ");
        builder.Append(Reason);
        return true;
    }

    public void ToJson(Utf8JsonWriter writer) {
        writer.SafeWriteString("reason", Reason);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the writer choose or reuse a prefix for this namespace.
        await writer.WriteStartElementAsync(prefix: null, "ResetWeatherProviderRequest", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // XmlWriter needs attributes written before any child content, so this call must stay
        // ahead of WriteXmlElementsAsync.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // The type has no XML attributes, so this returns an already completed task without
        // allocating.
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The child name "reason" matches what the XML constructor reads.
        await AsyncXmlElementExtensions.SafeWriteStringToElementAsync(writer, "reason", null, null, Reason).ConfigureAwait(false);
    }
}
