using Torrinix.Actors.Weather;
using Torrinix.Text.Json;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Represents an implementation of the IEEE 2030.5 SelmelixWeatherForecastResponse type.
/// </summary>
public sealed partial record SelmelixWeatherForecastResponse
{
    /// <summary>
    /// This JSON constructor is reached through SelmelixWeatherForecastResponseJsonSerializer.
    /// </summary>
    internal SelmelixWeatherForecastResponse(JsonElement json)
    {
        // Points is optional, so an absent "points" property leaves it null.
        Points = WeatherForecastPointJsonSerializer.TryGetWeatherForecastPointArray(json, "points");
        // Status is read with the non-Try helper, so a JSON object without "status" does not fall
        // back to null the way points does.
        Status = WeatherForecastResponseStatusJsonSerializer.GetWeatherForecastResponseStatus(json, "status");
    }

    /// <summary>
    /// Writes this instance as JSON properties to the specified writer.
    /// </summary>
    /// <param name="writer">The JSON writer.</param>
    public void ToJson(Utf8JsonWriter writer)
    {
        // Only properties are written, and the caller owns the enclosing object. The property
        // names here must match the ones read in the JSON constructor for a round trip to work.
        writer.SafeWriteObjectArray("points", Points);
        // Status is written as its string name, so the JSON reader for
        // WeatherForecastResponseStatus must accept the name form.
        writer.WriteStringEnum("status", Status);
    }
}

/// <summary>
/// Provides methods to perform syncronous serialiazation and deserialization of the <see cref="SelmelixWeatherForecastResponse"/> type.
/// </summary>
public static partial class SelmelixWeatherForecastResponseJsonSerializer
{
    /// <summary>
    /// Gets an instance of the <see cref="SelmelixWeatherForecastResponse"/> type from the specified <see cref="JsonElement" />.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> to deserialize.</param>
    /// <returns>An instance of an implementation of the <see cref="SelmelixWeatherForecastResponse"/> type.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixWeatherForecastResponse GetSelmelixWeatherForecastResponse(this JsonElement element)
    {
        // The whole element is treated as the response object.
        return new SelmelixWeatherForecastResponse(element);
    }
    /// <summary>
    /// Gets an instance of the <see cref="SelmelixWeatherForecastResponse"/> type from the specified <see cref="JsonElement" /> and property name.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> to deserialize.</param>
    /// <param name="propertyName">The name of the property within the <see cref="JsonElement" /> to deserialize.</param>
    /// <returns>An instance of an implementation of the <see cref="SelmelixWeatherForecastResponse"/> type.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixWeatherForecastResponse GetSelmelixWeatherForecastResponse(this JsonElement element, string propertyName)
    {
        // The parameterless overload parses the named child, so nested responses are read the same
        // way as top-level ones.
        return element.GetObject(propertyName, GetSelmelixWeatherForecastResponse);
    }

    /// <summary>
    /// Gets an instance of the <see cref="SelmelixWeatherForecastResponse"/> type from the specified <see cref="JsonElement" /> and property name.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> to deserialize.</param>
    /// <param name="propertyName">The name of the property within the <see cref="JsonElement" /> to deserialize.</param>
    /// <returns>An instance of an implementation of the <see cref="SelmelixWeatherForecastResponse"/> type.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixWeatherForecastResponse? TryGetSelmelixWeatherForecastResponse(this JsonElement element, string propertyName)
    {
        // A missing property returns null instead of an instance.
        return element.TryGetObject(propertyName, GetSelmelixWeatherForecastResponse);
    }

    /// <summary>
    /// Gets a read-only list of <see cref="SelmelixWeatherForecastResponse"/> objects from the specified <see cref="JsonElement" />.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> to deserialize.</param>
    /// <returns>A read-only list of <see cref="SelmelixWeatherForecastResponse"/> objects that are represented in the specified <see cref="JsonElement" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixWeatherForecastResponse> GetSelmelixWeatherForecastResponseArray(this JsonElement element)
    {
        // The element itself must be the array, and each item is parsed by
        // GetSelmelixWeatherForecastResponse.
        return element.GetObjectArray(GetSelmelixWeatherForecastResponse);
    }

    /// <summary>
    /// Gets a read-only list of <see cref="SelmelixWeatherForecastResponse"/> objects from the specified <see cref="JsonElement" />, for a specified property name.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> to deserialize.</param>
    /// <param name="propertyName">The name of the property within the <see cref="JsonElement" /> to deserialize.</param>
    /// <returns>A read-only list of <see cref="SelmelixWeatherForecastResponse"/> objects that are represented in the specified <see cref="JsonElement" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixWeatherForecastResponse> GetSelmelixWeatherForecastResponseArray(this JsonElement element, string propertyName)
    {
        // The named property is read as an array, and each item is parsed by the parameterless
        // overload.
        return element.GetObjectArray(propertyName, GetSelmelixWeatherForecastResponse);
    }

    /// <summary>
    /// Gets a read-only list of <see cref="SelmelixWeatherForecastResponse"/> objects from the specified <see cref="JsonElement" />, for a specified property name, if found.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> to deserialize.</param>
    /// <param name="propertyName">The name of the property within the <see cref="JsonElement" /> to deserialize.</param>
    /// <returns>A read-only list of <see cref="SelmelixWeatherForecastResponse"/> objects that are represented in the specified <see cref="JsonElement" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixWeatherForecastResponse>? TryGetSelmelixWeatherForecastResponseArray(this JsonElement element, string propertyName)
    {
        // A missing property yields null, which is distinct from an empty list.
        return element.TryGetObjectArray(propertyName, GetSelmelixWeatherForecastResponse);
    }
}
