/*
 * Extension methods that build AlterDigitalTwinStateRequest values from JSON: from a whole
 * element, from a named property, or from arrays. Each overload hands the element-level overload
 * to a shared Torrinix.Text.Json helper as the per-item factory. The Try variants return nullable
 * results instead of the plain ones.
 */
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
using System.Text.Json;
namespace Torrinix.Actors.Devices.Selmelix;
public static class AlterDigitalTwinStateRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AlterDigitalTwinStateRequest GetAlterDigitalTwinStateRequest(this JsonElement element)
        => new(element);
    /// <summary>
    /// The lambda is static, so it captures nothing and needs no closure object on each call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AlterDigitalTwinStateRequest GetAlterDigitalTwinStateRequest(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, static e => e.GetAlterDigitalTwinStateRequest());
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AlterDigitalTwinStateRequest? TryGetAlterDigitalTwinStateRequest(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, static e => e.GetAlterDigitalTwinStateRequest());

    /// <summary>
    /// The ! only silences the nullable warning. No check runs, so a null from GetObjectArray would
    /// still come through.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AlterDigitalTwinStateRequest> GetAlterDigitalTwinStateRequestArray(this JsonElement element)
        => element.GetObjectArray(static e => e.GetAlterDigitalTwinStateRequest())!;
    /// <summary>
    /// Unlike the element overload above, this overload passes the helper's result through without
    /// the ! operator.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AlterDigitalTwinStateRequest> GetAlterDigitalTwinStateRequestArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static e => e.GetAlterDigitalTwinStateRequest());
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AlterDigitalTwinStateRequest>? TryGetAlterDigitalTwinStateRequestArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, static e => e.GetAlterDigitalTwinStateRequest());
}
