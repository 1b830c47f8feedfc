using System.Collections.Generic;
using Torrinix.Text.Json;
using Torrinix.Providers.PushNotification;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Providers.PushNotification;

/// <summary>
/// JSON serialization extensions for PushNotificationDataParam.
/// </summary>
public static class PushNotificationDataParamJsonSerializer
{
    /// <summary>
    /// Deserializes the JSON element into a <see cref="PushNotificationDataParam"/> object.
    /// </summary>
    /// <param name="element">The JSON element to deserialize.</param>
    /// <returns>A <see cref="PushNotificationDataParam"/> object deserialized from the JSON element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotificationDataParam GetPushNotificationDataParam(this JsonElement element)
    {
        // All overloads in this class funnel through this one, so a change to how a single element
        // becomes a PushNotificationDataParam is made here once and reaches the nested, optional
        // and array forms alike.
        return new PushNotificationDataParam(element);
    }

    /// <summary>
    /// Extracts a nested property from a JSON element and deserializes it into a <see cref="PushNotificationDataParam"/> object.
    /// </summary>
    /// <param name="element">The parent JSON element containing the nested property.</param>
    /// <param name="propertyName">The name of the property to extract and deserialize.</param>
    /// <returns>A <see cref="PushNotificationDataParam"/> object deserialized from the specified property.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotificationDataParam GetPushNotificationDataParam(this JsonElement element, string propertyName)
    {
        // Unlike the Try form below, this overload is for a property the caller requires; how a
        // missing or mistyped property is reported is decided by GetObject, not here.
        return element.GetObject(propertyName, static jsonElement => jsonElement.GetPushNotificationDataParam());
    }

    /// <summary>
    /// Attempts to extract and deserialize a nested JSON property into a <see cref="PushNotificationDataParam"/> object.
    /// </summary>
    /// <param name="element">The parent JSON element containing the nested property.</param>
    /// <param name="propertyName">The name of the property to extract and deserialize.</param>
    /// <returns>A <see cref="PushNotificationDataParam"/> object if the property exists and can be deserialized, otherwise null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotificationDataParam? TryGetPushNotificationDataParam(this JsonElement element, string propertyName)
    {
        // Returns null instead of an object when the property cannot be read, so callers must
        // treat an absent parameter as a normal case.
        return element.TryGetObject(propertyName, static jsonElement => jsonElement.GetPushNotificationDataParam());
    }

    /// <summary>
    /// Deserializes a JSON array into a read-only list of <see cref="PushNotificationDataParam"/> objects.
    /// </summary>
    /// <param name="element">The JSON element containing the array.</param>
    /// <returns>A read-only list of <see cref="PushNotificationDataParam"/> objects deserialized from the JSON array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotificationDataParam> GetPushNotificationDataParamArray(this JsonElement element)
    {
        // The element itself must be the array; each item is converted with the same
        // single-element method, so item order follows the JSON order.
        return element.GetObjectArray(static jsonElement => jsonElement.GetPushNotificationDataParam());
    }

    /// <summary>
    /// Extracts a nested JSON array property and deserializes it into a read-only list of <see cref="PushNotificationDataParam"/> objects.
    /// </summary>
    /// <param name="element">The parent JSON element containing the nested array property.</param>
    /// <param name="propertyName">The name of the array property to extract and deserialize.</param>
    /// <returns>A read-only list of <see cref="PushNotificationDataParam"/> objects deserialized from the specified array property.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotificationDataParam> GetPushNotificationDataParamArray(this JsonElement element, string propertyName)
    {
        // Same conversion as the parameterless array overload, applied to the array held in the
        // named property of a parent object.
        return element.GetObjectArray(propertyName, static jsonElement => jsonElement.GetPushNotificationDataParam());
    }

    /// <summary>
    /// Attempts to extract and deserialize a nested JSON array property into a read-only list of <see cref="PushNotificationDataParam"/> objects.
    /// </summary>
    /// <param name="element">The parent JSON element containing the nested array property.</param>
    /// <param name="propertyName">The name of the array property to extract and deserialize.</param>
    /// <returns>A read-only list of <see cref="PushNotificationDataParam"/> objects if the property exists and can be deserialized, otherwise null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotificationDataParam>? TryGetPushNotificationDataParamArray(this JsonElement element, string propertyName)
    {
        // The nullable result lets a caller tell a missing array (null) apart from a present one
        // with no items.
        return element.TryGetObjectArray(propertyName, static jsonElement => jsonElement.GetPushNotificationDataParam());
    }
}
