/*
 * Holds one forecast request, a list of forecast points plus a timestamp, and converts it between
 * JSON and XML. JSON input comes through the internal JsonElement constructor, which the extension
 * methods in SelmelixSolarForecastResultRequestJsonSerializer reach. XML input comes through the
 * XmlElement constructor. ToJson and ToXmlAsync write the same "forecast" and "timestamp" names
 * back out, in that order. Equals and GetHashCode are overridden so that two requests with equal
 * points in equal order match, even when they hold different list instances.
 */
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Record mapped to the 2030.5 "SelmelixSolarForecastResultRequest" element: a list of solar forecast
/// points plus one 64-bit timestamp.
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixSolarForecastResultRequest")]
public sealed record SelmelixSolarForecastResultRequest
    : ISelmelixSolarForecastResultRequest
{
    /// <summary>
    /// Both fields are read with Get helpers rather than the TryGet variants, since neither
    /// property is nullable.
    /// </summary>
    internal SelmelixSolarForecastResultRequest(JsonElement json)
    {
        Forecast = json.GetSolarForecastPointArray("forecast");
        Timestamp = json.GetInt64("timestamp");
    }
   
    /// <summary>
    /// Writes only the two properties, not an enclosing start or end object, so the caller must
    /// already have opened a JSON object on the writer.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteObjectArray("forecast", Forecast);
        writer.WriteInt64("timestamp", Timestamp);
    }

    /// <summary>
    /// A null prefix lets XmlWriter choose or declare the prefix for the namespace URI. Attributes
    /// go out right after the start tag, before any child element, because XmlWriter cannot add
    /// attributes to an element once content has been written into it.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SelmelixSolarForecastResultRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The type has no XML attributes, so this returns at once; it is still the hook that
    /// ToXmlAsync calls between the start tag and the child elements.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// The child elements are written as forecast first and timestamp second, the same order the
    /// XML constructor reads them.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteObjectArrayToElementAsync("forecast", null, null, Forecast).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("timestamp", null, null, Timestamp).ConfigureAwait(false);
    }

    [JsonPropertyName("forecast")]
    [XmlElement("forecast")]
    public IReadOnlyList<ISolarForecastPoint> Forecast { get; init; }

    [JsonPropertyName("timestamp")]
    [XmlElement("timestamp")]
    public long Timestamp { get; init; }

    /// <summary>
    /// The list is compared with AreSequenceEqual, because the record's synthesized comparison
    /// would compare the list references. A null argument gives false.
    /// </summary>
    public bool Equals(SelmelixSolarForecastResultRequest? other)
        => other is not null
        && (Timestamp) == (other.Timestamp)
        && Forecast.AreSequenceEqual(other.Forecast);

    /// <summary>
    /// This hashes the same two members that Equals compares, so a change to either method needs
    /// the same change in the other.
    /// </summary>
    public override int GetHashCode()
        => (Timestamp).GetHashCode()
        + Forecast.GetSequentalHashCode();

    /// <summary>
    /// ToImmutableArray copies the input into an immutable array, so later changes to the caller's
    /// collection do not reach Forecast.
    /// </summary>
    public SelmelixSolarForecastResultRequest(IEnumerable<ISolarForecastPoint> forecast, long timestamp)
    {
        Forecast = forecast.ToImmutableArray();
        Timestamp = timestamp;
    }

    internal SelmelixSolarForecastResultRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // "forecast" and "timestamp" are both looked up with the caller's prefix,
        // so the two names are qualified the same way.
        Forecast = xmlElement.GetSolarForecastPointArrayFromElement("forecast", defaultPrefix, nsmgr);
        Timestamp = xmlElement.GetInt64FromElement("timestamp", defaultPrefix, nsmgr);
    }
}

/// <summary>
/// Every overload passes the single-element GetSelmelixSolarForecastResultRequest as the converter,
/// so all JSON reads end in the internal constructor.
/// </summary>
public static class SelmelixSolarForecastResultRequestJsonSerializer
{
    #region JSON Deserialization

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixSolarForecastResultRequest GetSelmelixSolarForecastResultRequest(this JsonElement element) => new SelmelixSolarForecastResultRequest(element);


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixSolarForecastResultRequest GetSelmelixSolarForecastResultRequest(
        this JsonElement element,
        string propertyName)
    {
        return element.GetObject(propertyName, GetSelmelixSolarForecastResultRequest);
    }

    /// <summary>
    /// This is the nullable counterpart of the property-name overload above; it goes through
    /// TryGetObject instead of GetObject.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixSolarForecastResultRequest? TryGetSelmelixSolarForecastResultRequest(
        this JsonElement element,
        string propertyName)
    {
        return element.TryGetObject(propertyName, GetSelmelixSolarForecastResultRequest);
    }

    /// <summary>
    /// This overload treats the element itself as the array, while the next one first looks up a
    /// named property.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixSolarForecastResultRequest> GetSelmelixSolarForecastResultRequestArray(
        this JsonElement element)
    {
        return element.GetObjectArray(GetSelmelixSolarForecastResultRequest);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixSolarForecastResultRequest> GetSelmelixSolarForecastResultRequestArray(
        this JsonElement element,
        string propertyName)
    {
        return element.GetObjectArray(propertyName, GetSelmelixSolarForecastResultRequest);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixSolarForecastResultRequest>? TryGetSelmelixSolarForecastResultRequestArray(
        this JsonElement element,
        string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetSelmelixSolarForecastResultRequest);
    }
    #endregion
}
