using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// SelmelixLoadForecastResultRequest JSON serializer.
/// </summary>
public static class SelmelixLoadForecastResultRequestJsonSerializer
{
    /// <summary>
    /// Gets the SELMELIX load forecast result request from JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/>.</param>
    /// <returns>The <see cref="SelmelixLoadForecastResultRequest"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixLoadForecastResultRequest GetSelmelixLoadForecastResultRequest(this JsonElement element)
    {
        // Delegates to the internal JSON constructor, which requires both the forecast and the
        // timestamp properties.
        return new SelmelixLoadForecastResultRequest(element);
    }

    /// <summary>
    /// Gets the SELMELIX load forecast result request from JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/>.</param>
    /// <param name="propertyName">The reference <see cref="string"/>.</param>
    /// <returns>The <see cref="SelmelixLoadForecastResultRequest"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixLoadForecastResultRequest GetSelmelixLoadForecastResultRequest(this JsonElement element, string propertyName)
    {
        // Reads the named property with the parameterless overload, so a nested request is parsed
        // the same way as a top-level one.
        return element.GetObject(propertyName, GetSelmelixLoadForecastResultRequest);
    }

    /// <summary>
    /// Safely gets the SELMELIX load forecast result request from JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/>.</param>
    /// <param name="propertyName">The reference <see cref="string"/>.</param>
    /// <returns>The <see cref="SelmelixLoadForecastResultRequest"/> or <see langword="null"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixLoadForecastResultRequest? TryGetSelmelixLoadForecastResultRequest(this JsonElement element, string propertyName)
    {
        // Returns null when the property is absent, instead of the non-try overload's result.
        return element.TryGetObject(propertyName, GetSelmelixLoadForecastResultRequest);
    }
    
    /// <summary>
    /// Gets the SELMELIX load forecast result request array from JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/>.</param>
    /// <returns>The <see cref="IReadOnlyList&lt;SelmelixLoadForecastResultRequest&gt;"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixLoadForecastResultRequest> GetSelmelixLoadForecastResultRequestArray(this JsonElement element)
    {
        // Each array item is parsed into its own request by the single-element reader.
        return element.GetObjectArray(GetSelmelixLoadForecastResultRequest);
    }

    /// <summary>
    /// Gets the SELMELIX load forecast result request array from JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/>.</param>
    /// <param name="propertyName">The reference <see cref="string"/>.</param>
    /// <returns> The <see cref="IReadOnlyList&lt;SelmelixLoadForecastResultRequest&gt;"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixLoadForecastResultRequest> GetSelmelixLoadForecastResultRequestArray(this JsonElement element, string propertyName)
    {
        // Uses the same per-item reader as the parameterless array overload, applied to the array
        // under the named property.
        return element.GetObjectArray(propertyName, GetSelmelixLoadForecastResultRequest);
    }

    /// <summary>
    /// Safely gets the SELMELIX load forecast result request array from JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/>.</param>
    /// <param name="propertyName">The reference <see cref="string"/>.</param>
    /// <returns>The <see cref="IReadOnlyList&lt;SelmelixLoadForecastResultRequest&gt;"/> or <see langword="null"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixLoadForecastResultRequest>? TryGetSelmelixLoadForecastResultRequestArray(this JsonElement element, string propertyName)
    {
        // A null return means the property was absent, which differs from an empty array.
        return element.TryGetObjectArray(propertyName, GetSelmelixLoadForecastResultRequest);
    }
}
