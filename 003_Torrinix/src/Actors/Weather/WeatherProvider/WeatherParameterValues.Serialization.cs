using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using JetBrains.Annotations;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider;

/// <summary>
///     This is an In-home data-type indicating the specific parameter and corresponding value associated with
///     real time weather information retrieved by a Service Provider from an online weather service.
/// </summary>
[PublicAPI]
[XmlType("WeatherParameterValues", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed partial record WeatherParameterValues : IWeatherParameterValues, IGraphSerializable
{
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteStringEnum("parameter", Parameter);

        // Value is nullable, so an absent reading goes through this helper rather than a plain
        // number write.
        writer.SafeWriteDouble("value", Value);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the XmlWriter pick the prefix already in scope for this namespace, or
        // declare it as the default namespace, so children written without a prefix fall in the
        // same namespace.
        await writer.WriteStartElementAsync(null, "WeatherParameterValues", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

        // Attributes must be written before any child element, because XmlWriter rejects
        // attributes once element content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // This type has no XML attributes, but the method is kept so that ToXmlAsync follows the
        // same attribute-then-element order as other types.
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // No prefix or namespace is passed here, so these child elements rely on the namespace set
        // by the enclosing start element.
        await writer.WriteStringEnumToElementAsync("parameter", null, null, Parameter).ConfigureAwait(false);

        await writer.SafeWriteDoubleToElementAsync("value", null, null, Value).ConfigureAwait(false);
    }
}

public static class WeatherParameterValuesJsonSerializer
{
    /// <summary>
    ///     This is an In-home data-type indicating the specific parameter and corresponding value associated with
    ///     real time weather information retrieved by a Service Provider from an online weather service.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherParameterValues GetWeatherParameterValues(this JsonElement element)
    {
        // The constructor reads "parameter" through GetWeatherParameter and "value" through
        // TryGetDouble.
        return new WeatherParameterValues(element);
    }

    /// <summary>
    ///     This is an In-home data-type indicating the specific parameter and corresponding value associated with
    ///     real time weather information retrieved by a Service Provider from an online weather service.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherParameterValues GetWeatherParameterValues(this JsonElement element, string propertyName)
    {
        // Each nested object is handed to the single-element overload, so JSON property names are
        // resolved in one place, the constructor.
        return element.GetObject(propertyName, GetWeatherParameterValues);
    }

    /// <summary>
    ///     This is an In-home data-type indicating the specific parameter and corresponding value associated with
    ///     real time weather information retrieved by a Service Provider from an online weather service.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherParameterValues? TryGetWeatherParameterValues(this JsonElement element,
        string propertyName)
    {
        // This is the nullable counterpart of GetWeatherParameterValues; it goes through
        // TryGetObject instead of GetObject.
        return element.TryGetObject(propertyName, GetWeatherParameterValues);
    }

    /// <summary>
    ///     This is an In-home data-type indicating the specific parameter and corresponding value associated with
    ///     real time weather information retrieved by a Service Provider from an online weather service.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherParameterValues> GetWeatherParameterValuesArray(this JsonElement element)
    {
        return element.GetObjectArray(GetWeatherParameterValues);
    }

    /// <summary>
    ///     This is an In-home data-type indicating the specific parameter and corresponding value associated with
    ///     real time weather information retrieved by a Service Provider from an online weather service.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherParameterValues> GetWeatherParameterValuesArray(this JsonElement element,
        string propertyName)
    {
        return element.GetObjectArray(propertyName, GetWeatherParameterValues);
    }

    /// <summary>
    ///     This is an In-home data-type indicating the specific parameter and corresponding value associated with
    ///     real time weather information retrieved by a Service Provider from an online weather service.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherParameterValues> TryGetWeatherParameterValuesArray(this JsonElement element,
        string propertyName)
    {
        // It returns a list rather than null, matching the IReadOnlyList return type.
        return element.TryGetObjectArray(propertyName, GetWeatherParameterValues);
    }
}

public static class WeatherParameterValuesXmlSerializer
{
    /// <summary>
    ///     This is an In-home data-type indicating the specific parameter and corresponding value associated with
    ///     real time weather information retrieved by a Service Provider from an online weather service.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherParameterValues GetWeatherParameterValuesFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // When no namespace manager is given, the fallback binds "ns" to the 2030.5 namespace. A
        // caller who passes its own manager must bind whatever prefix it uses, or lookups fail.
        return new WeatherParameterValues(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    ///     This is an In-home data-type indicating the specific parameter and corresponding value associated with
    ///     real time weather information retrieved by a Service Provider from an online weather service.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherParameterValues GetWeatherParameterValuesFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The fallback manager binds only "ns". A custom defaultPrefix given without a matching
        // nsmgr will not resolve.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetWeatherParameterValuesFromElement);
    }

    /// <summary>
    ///     This is an In-home data-type indicating the specific parameter and corresponding value associated with
    ///     real time weather information retrieved by a Service Provider from an online weather service.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherParameterValues? TryGetWeatherParameterValuesFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Each XML helper rebuilds the default manager on every call when none is supplied, so
        // callers parsing many elements should pass one in.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetWeatherParameterValuesFromElement);
    }

    /// <summary>
    ///     This is an In-home data-type indicating the specific parameter and corresponding value associated with
    ///     real time weather information retrieved by a Service Provider from an online weather service.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static
        IReadOnlyList<WeatherParameterValues> GetWeatherParameterValuesArrayFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetWeatherParameterValuesFromElement);
    }

    /// <summary>
    ///     This is an In-home data-type indicating the specific parameter and corresponding value associated with
    ///     real time weather information retrieved by a Service Provider from an online weather service.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static
        IReadOnlyList<WeatherParameterValues>
        TryGetWeatherParameterValuesArrayFromElement(
            this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetWeatherParameterValuesFromElement);
    }
}
