using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;


public sealed partial record DeviceTelemetryRequest
{
    /// <summary>
    /// This JSON constructor is reached through DeviceTelemetryRequestJsonSerializer.
    /// </summary>
    internal DeviceTelemetryRequest(JsonElement json)
    {
        // The "name" property is read with a Try helper, so an absent property leaves Name null.
        // The JSON property name must match the JsonPropertyName attribute on Name, or JSON
        // written and read elsewhere will diverge.
        Name = json.TryGetString("name");
    }

    /// <summary>
    /// Writes this instance as JSON properties to the specified writer.
    /// </summary>
    /// <param name="writer">The JSON writer.</param>
    public void ToJson(Utf8JsonWriter writer)
    {
        // Only properties are written here, with no surrounding start or end object, so the caller
        // owns the enclosing object. The name value is passed to the Safe helper as it is, and may
        // be null.
        writer.SafeWriteString("name", Name);
    }
}

/// <summary>
/// Provides methods to perform syncronous serialiazation and deserialization of the <see cref="DeviceTelemetryRequest"/> type.
/// </summary>
public static class DeviceTelemetryRequestJsonSerializer
{
    /// <summary>
    /// Gets an instance of the <see cref="DeviceTelemetryRequest"/> type from the specified <see cref="JsonElement" />.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> to deserialize.</param>
    /// <returns>An instance of an implementation of the <see cref="DeviceTelemetryRequest"/> type.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceTelemetryRequest GetDeviceTelemetryRequest(this JsonElement element)
    {
        // The whole element is treated as the request object. To read a named child instead, use
        // the overload that takes a property name.
        return new DeviceTelemetryRequest(element);
    }
    /// <summary>
    /// Gets an instance of the <see cref="DeviceTelemetryRequest"/> type from the specified <see cref="JsonElement" /> and property name.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> to deserialize.</param>
    /// <param name="propertyName">The name of the property within the <see cref="JsonElement" /> to deserialize.</param>
    /// <returns>An instance of an implementation of the <see cref="DeviceTelemetryRequest"/> type.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceTelemetryRequest GetDeviceTelemetryRequest(this JsonElement element, string propertyName)
    {
        // The parameterless overload is passed as the per-item reader, so nested objects are
        // parsed exactly like top-level ones.
        return element.GetObject(propertyName, GetDeviceTelemetryRequest);
    }

    /// <summary>
    /// Gets an instance of the <see cref="DeviceTelemetryRequest"/> type from the specified <see cref="JsonElement" /> and property name.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> to deserialize.</param>
    /// <param name="propertyName">The name of the property within the <see cref="JsonElement" /> to deserialize.</param>
    /// <returns>An instance of an implementation of the <see cref="DeviceTelemetryRequest"/> type.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceTelemetryRequest? TryGetDeviceTelemetryRequest(this JsonElement element, string propertyName)
    {
        // This is the same as GetDeviceTelemetryRequest with a property name, except that a
        // missing property returns null.
        return element.TryGetObject(propertyName, GetDeviceTelemetryRequest);
    }

    /// <summary>
    /// Gets a read-only list of <see cref="DeviceTelemetryRequest"/> objects from the specified <see cref="JsonElement" />.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> to deserialize.</param>
    /// <returns>A read-only list of <see cref="DeviceTelemetryRequest"/> objects that are represented in the specified <see cref="JsonElement" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceTelemetryRequest> GetDeviceTelemetryRequestArray(this JsonElement element)
    {
        // The element itself must be the array, and each item is parsed by
        // GetDeviceTelemetryRequest.
        return element.GetObjectArray(GetDeviceTelemetryRequest);
    }

    /// <summary>
    /// Gets a read-only list of <see cref="DeviceTelemetryRequest"/> objects from the specified <see cref="JsonElement" />, for a specified property name.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> to deserialize.</param>
    /// <param name="propertyName">The name of the property within the <see cref="JsonElement" /> to deserialize.</param>
    /// <returns>A read-only list of <see cref="DeviceTelemetryRequest"/> objects that are represented in the specified <see cref="JsonElement" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceTelemetryRequest> GetDeviceTelemetryRequestArray(this JsonElement element, string propertyName)
    {
        // The named property is read as an array, and each item is parsed by the parameterless
        // overload.
        return element.GetObjectArray(propertyName, GetDeviceTelemetryRequest);
    }

    /// <summary>
    /// Gets a read-only list of <see cref="DeviceTelemetryRequest"/> objects from the specified <see cref="JsonElement" />, for a specified property name, if found.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement" /> to deserialize.</param>
    /// <param name="propertyName">The name of the property within the <see cref="JsonElement" /> to deserialize.</param>
    /// <returns>A read-only list of <see cref="DeviceTelemetryRequest"/> objects that are represented in the specified <see cref="JsonElement" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceTelemetryRequest>? TryGetDeviceTelemetryRequestArray(this JsonElement element, string propertyName)
    {
        // A missing property yields null rather than an empty list.
        return element.TryGetObjectArray(propertyName, GetDeviceTelemetryRequest);
    }
}
