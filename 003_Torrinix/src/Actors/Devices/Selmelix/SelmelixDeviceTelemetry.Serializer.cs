using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// JSON serializers for <see cref="SelmelixDeviceTelemetry"/>.
/// </summary>
public static class SelmelixDeviceTelemetryJsonSerializer
{
    
    /// <summary>
    /// Deserializing a given UTF8 text as <see cref="SelmelixDeviceTelemetry"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDeviceTelemetry GetSelmelixDeviceTelemetry(this JsonElement element) => new SelmelixDeviceTelemetry(element);
    /// <summary>
    /// Deserializing a given UTF8 text as <see cref="SelmelixDeviceTelemetry"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDeviceTelemetry GetSelmelixDeviceTelemetry(this JsonElement element, string propertyName) => element.GetObject<SelmelixDeviceTelemetry>(propertyName, GetSelmelixDeviceTelemetry);
    /// <summary>
    /// Deserializing a given UTF8 text as <see cref="SelmelixDeviceTelemetry"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDeviceTelemetry? TryGetSelmelixDeviceTelemetry(this JsonElement element, string propertyName) => element.TryGetObject<SelmelixDeviceTelemetry>(propertyName, GetSelmelixDeviceTelemetry);
    /// <summary>
    /// Deserializing a given UTF8 text as array of <see cref="SelmelixDeviceTelemetry"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDeviceTelemetry> GetSelmelixDeviceTelemetryArray(this JsonElement element) => element.GetObjectArray<SelmelixDeviceTelemetry>(GetSelmelixDeviceTelemetry);
    /// <summary>
    /// Deserializing a given UTF8 text as array of <see cref="SelmelixDeviceTelemetry"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDeviceTelemetry> GetSelmelixDeviceTelemetryArray(this JsonElement element, string propertyName) => element.GetObjectArray<SelmelixDeviceTelemetry>(propertyName, GetSelmelixDeviceTelemetry);
    /// <summary>
    /// Deserializing a given UTF8 text as array of <see cref="SelmelixDeviceTelemetry"/> object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDeviceTelemetry>? TryGetSelmelixDeviceTelemetryArray(this JsonElement element, string propertyName) => element.TryGetObjectArray<SelmelixDeviceTelemetry>(propertyName, GetSelmelixDeviceTelemetry);
}
