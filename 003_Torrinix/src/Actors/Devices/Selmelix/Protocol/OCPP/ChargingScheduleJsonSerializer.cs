/*
 * Extension methods that turn a JsonElement into ChargingSchedule records. Every overload ends in
 * the single-element GetChargingSchedule, which hands the element to the record's internal JSON
 * constructor. The named-property and array overloads pass that method as the per-item factory to
 * the generic object and object-array helpers. The Try forms differ only in returning a nullable
 * result.
 */
#nullable enable
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;





public static class ChargingScheduleJsonSerializer
{
    #region Deserialization

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingSchedule GetChargingSchedule(this JsonElement element)
    {
        // All field reading happens in the record's constructor, so this overload is the one place
        // that turns an element into a schedule.
        return new ChargingSchedule(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingSchedule GetChargingSchedule(this JsonElement element, string propertyName)
    {
        // The method group resolves to the single-element overload above, so each property value
        // is read the same way as a stand-alone element.
        return element.GetObject(propertyName, GetChargingSchedule);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingSchedule? TryGetChargingSchedule(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetChargingSchedule);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChargingSchedule> GetChargingScheduleArray(this JsonElement element)
    {
        return element.GetObjectArray(GetChargingSchedule);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChargingSchedule> GetChargingScheduleArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetChargingSchedule);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChargingSchedule>? TryGetChargingScheduleArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetChargingSchedule);
    }

    #endregion
}
