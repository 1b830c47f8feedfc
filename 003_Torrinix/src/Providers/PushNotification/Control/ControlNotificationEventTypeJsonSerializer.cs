using System.Collections.Generic;
using Torrinix.Text.Json;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;

namespace Torrinix.Providers.PushNotification.Control;

/// <summary>
/// JSON serializer for <see cref="ControlNotificationEventType"/>.
/// </summary>
public static class ControlNotificationEventTypeJsonSerializer
{
    /// <summary>
    /// Deserializes the JSON element into a <see cref="ControlNotificationEventType"/> enum value.
    /// </summary>
    /// <param name="element">The JSON element to deserialize.</param>
    /// <returns>A <see cref="ControlNotificationEventType"/> enum value deserialized from the JSON element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlNotificationEventType GetControlNotificationEventType(this JsonElement element)
    {
        // The event kind is read from its string form rather than a number, so the JSON text must
        // match a name the GetStringEnum helper accepts for ControlNotificationEventType.
        return element.GetStringEnum<ControlNotificationEventType>();
    }

    /// <summary>
    /// Extracts and deserializes the <see cref="ControlNotificationEventType"/> from a JSON property.
    /// </summary>
    /// <param name="element">The JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property to extract and deserialize.</param>
    /// <returns>A <see cref="ControlNotificationEventType"/> enum value deserialized from the specified property.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlNotificationEventType GetControlNotificationEventType(this JsonElement element, string propertyName)
    {
        // Used for the required "notificationType" field of ControlNotificationEvent; the helper
        // decides what happens when the property is missing or its text is not recognised.
        return element.GetStringEnum<ControlNotificationEventType>(propertyName);
    }

    /// <summary>
    /// Attempts to extract and deserialize the <see cref="ControlNotificationEventType"/> from a JSON property, returning null if not found.
    /// </summary>
    /// <param name="element">The JSON element containing the property.</param>
    /// <param name="propertyName">The name of the property to extract and deserialize.</param>
    /// <returns>A nullable <see cref="ControlNotificationEventType"/> enum value if the property exists and can be deserialized, otherwise null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlNotificationEventType? TryGetControlNotificationEventType(this JsonElement element, string propertyName)
    {
        // Returns null instead of a value when the property is absent or cannot be mapped, so an
        // optional event kind stays unset.
        return element.TryGetStringEnum<ControlNotificationEventType>(propertyName);
    }

    /// <summary>
    /// Deserializes a JSON array into a read-only list of <see cref="ControlNotificationEventType"/> values.
    /// </summary>
    /// <param name="element">The JSON element containing the array.</param>
    /// <returns>A read-only list of <see cref="ControlNotificationEventType"/> values deserialized from the JSON array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlNotificationEventType> GetControlNotificationEventTypeArray(this JsonElement element)
    {
        // The element must be the array itself; each item is read from its string form and order
        // follows the JSON.
        return element.GetStringEnumArray<ControlNotificationEventType>();
    }

    /// <summary>
    /// Extracts and deserializes a JSON array property into a read-only list of <see cref="ControlNotificationEventType"/> values.
    /// </summary>
    /// <param name="element">The parent JSON element containing the array property.</param>
    /// <param name="propertyName">The name of the array property to extract and deserialize.</param>
    /// <returns>A read-only list of <see cref="ControlNotificationEventType"/> values deserialized from the specified array property.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlNotificationEventType> GetControlNotificationEventTypeArray(this JsonElement element, string propertyName)
    {
        // Same per-item string-to-enum reading, taken from the array in the named property.
        return element.GetStringEnumArray<ControlNotificationEventType>(propertyName);
    }

    /// <summary>
    /// Attempts to extract and deserialize a JSON array property into a read-only list of <see cref="ControlNotificationEventType"/> values.
    /// </summary>
    /// <param name="element">The parent JSON element containing the array property.</param>
    /// <param name="propertyName">The name of the array property to extract and deserialize.</param>
    /// <returns>A read-only list of <see cref="ControlNotificationEventType"/> values if the property exists and can be deserialized, otherwise null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlNotificationEventType>? TryGetControlNotificationEventTypeArray(this JsonElement element, string propertyName)
    {
        // A null result marks the array property as missing, separate from a present empty array.
        return element.TryGetStringEnumArray<ControlNotificationEventType>(propertyName);
    }
}
