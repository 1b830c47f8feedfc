using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// SelmelixTriggerMessageResponse JSON serializer.
/// </summary>
public static class SelmelixTriggerMessageResponseJsonSerializer
{
    /// <summary>
    /// Gets the SELMELIX trigger message response from JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/>.</param>
    /// <returns>The <see cref="SelmelixTriggerMessageResponse"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTriggerMessageResponse GetSelmelixTriggerMessageResponse(this JsonElement element)
    {
        // Delegates to the internal JSON constructor, which is reachable from outside the assembly
        // only through this entry point.
        return new SelmelixTriggerMessageResponse(element);
    }

    /// <summary>
    /// Gets the SELMELIX trigger message response from JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/>.</param>
    /// <param name="propertyName">The reference <see cref="string"/>.</param>
    /// <returns>The <see cref="SelmelixTriggerMessageResponse"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTriggerMessageResponse GetSelmelixTriggerMessageResponse(this JsonElement element, string propertyName)
    {
        // Passes the parameterless overload as the element reader, so the named property is parsed
        // exactly as a standalone element would be.
        return element.GetObject(propertyName, GetSelmelixTriggerMessageResponse);
    }

    /// <summary>
    /// Safely gets the SELMELIX trigger message response from JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/>.</param>
    /// <param name="propertyName">The reference <see cref="string"/>.</param>
    /// <returns>The <see cref="SelmelixTriggerMessageResponse"/> or <see langword="null"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixTriggerMessageResponse? TryGetSelmelixTriggerMessageResponse(this JsonElement element, string propertyName)
    {
        // Unlike the overload above, this one returns null instead of a response when the property
        // is absent.
        return element.TryGetObject(propertyName, GetSelmelixTriggerMessageResponse);
    }
    
    /// <summary>
    /// Gets the SELMELIX trigger message response array from JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/>.</param>
    /// <returns>The <see cref="IReadOnlyList&lt;SelmelixTriggerMessageResponse&gt;"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixTriggerMessageResponse> GetSelmelixTriggerMessageResponseArray(this JsonElement element)
    {
        // Each array item goes through the same single-element reader, so every entry is parsed
        // with the same rules as one response.
        return element.GetObjectArray(GetSelmelixTriggerMessageResponse);
    }

    /// <summary>
    /// Gets the SELMELIX trigger message response array from JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/>.</param>
    /// <param name="propertyName">The reference <see cref="string"/>.</param>
    /// <returns> The <see cref="IReadOnlyList&lt;SelmelixTriggerMessageResponse&gt;"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixTriggerMessageResponse> GetSelmelixTriggerMessageResponseArray(this JsonElement element, string propertyName)
    {
        // Uses the same per-item reader as the parameterless array overload, applied to the array
        // under the named property.
        return element.GetObjectArray(propertyName, GetSelmelixTriggerMessageResponse);
    }

    /// <summary>
    /// Safely gets the SELMELIX trigger message response array from JSON element.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/>.</param>
    /// <param name="propertyName">The reference <see cref="string"/>.</param>
    /// <returns>The <see cref="IReadOnlyList&lt;SelmelixTriggerMessageResponse&gt;"/> or <see langword="null"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixTriggerMessageResponse>? TryGetSelmelixTriggerMessageResponseArray(this JsonElement element, string propertyName)
    {
        // The nullable return separates an absent property from an array that is present but
        // empty.
        return element.TryGetObjectArray(propertyName, GetSelmelixTriggerMessageResponse);
    }
}
