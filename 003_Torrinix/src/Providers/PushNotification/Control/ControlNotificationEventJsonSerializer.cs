using System.Collections.Generic;
using Torrinix.Text.Json;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;

namespace Torrinix.Providers.PushNotification.Control;

/// <summary>
/// JSON read extensions for ControlNotificationEvent; every overload funnels into the internal JSON
/// constructor so field rules live in one place.
/// </summary>
public static class ControlNotificationEventJsonSerializer
{
    /// <summary>
    /// Deserializes the JSON element into a <see cref="ControlNotificationEvent"/> object.
    /// </summary>
    /// <param name="element">The JSON element to deserialize.</param>
    /// <returns>A <see cref="ControlNotificationEvent"/> object deserialized from the JSON element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlNotificationEvent GetControlNotificationEvent(this JsonElement element)
    {
        // The constructor needs "notificationType" to be present, while "restrictionType" and
        // "timeUntilEventInSeconds" are read as optional and left null when missing.
        return new ControlNotificationEvent(element);
    }

    /// <summary>
    /// Extracts a nested property from a JSON element and deserializes it into a <see cref="ControlNotificationEvent"/> object.
    /// </summary>
    /// <param name="element">The parent JSON element containing the nested property.</param>
    /// <param name="propertyName">The name of the property to extract and deserialize.</param>
    /// <returns>A <see cref="ControlNotificationEvent"/> object deserialized from the specified property.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlNotificationEvent GetControlNotificationEvent(this JsonElement element, string propertyName)
    {
        // For a nested event that the caller requires; failure on a missing property is left to
        // GetObject.
        return element.GetObject(propertyName, static jsonElement => jsonElement.GetControlNotificationEvent());
    }

    /// <summary>
    /// Attempts to extract and deserialize a nested JSON property into a <see cref="ControlNotificationEvent"/> object.
    /// </summary>
    /// <param name="element">The parent JSON element containing the nested property.</param>
    /// <param name="propertyName">The name of the property to extract and deserialize.</param>
    /// <returns>A <see cref="ControlNotificationEvent"/> object if the property exists and can be deserialized, otherwise null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlNotificationEvent? TryGetControlNotificationEvent(this JsonElement element, string propertyName)
    {
        // Yields null when the named property is absent or unusable, so callers must check before
        // use.
        return element.TryGetObject(propertyName, static jsonElement => jsonElement.GetControlNotificationEvent());
    }

    /// <summary>
    /// Deserializes a JSON array into a read-only list of <see cref="ControlNotificationEvent"/> objects.
    /// </summary>
    /// <param name="element">The JSON element containing the array.</param>
    /// <returns>A read-only list of <see cref="ControlNotificationEvent"/> objects deserialized from the JSON array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlNotificationEvent> GetControlNotificationEventArray(this JsonElement element)
    {
        // The element must itself be the array; items keep their JSON order and are each built by
        // the single-element method.
        return element.GetObjectArray(static jsonElement => jsonElement.GetControlNotificationEvent());
    }

    /// <summary>
    /// Extracts a nested JSON array property and deserializes it into a read-only list of <see cref="ControlNotificationEvent"/> objects.
    /// </summary>
    /// <param name="element">The parent JSON element containing the nested array property.</param>
    /// <param name="propertyName">The name of the array property to extract and deserialize.</param>
    /// <returns>A read-only list of <see cref="ControlNotificationEvent"/> objects deserialized from the specified array property.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlNotificationEvent> GetControlNotificationEventArray(this JsonElement element, string propertyName)
    {
        // Same per-item conversion, taken from the array in the named property.
        return element.GetObjectArray(propertyName, static jsonElement => jsonElement.GetControlNotificationEvent());
    }

    /// <summary>
    /// Attempts to extract and deserialize a nested JSON array property into a read-only list of <see cref="ControlNotificationEvent"/> objects.
    /// </summary>
    /// <param name="element">The parent JSON element containing the nested array property.</param>
    /// <param name="propertyName">The name of the array property to extract and deserialize.</param>
    /// <returns>A read-only list of <see cref="ControlNotificationEvent"/> objects if the property exists and can be deserialized, otherwise null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlNotificationEvent>? TryGetControlNotificationEventArray(this JsonElement element, string propertyName)
    {
        // A null result means the array property was not found, which differs from an empty list.
        return element.TryGetObjectArray(propertyName, static jsonElement => jsonElement.GetControlNotificationEvent());
    }
}
