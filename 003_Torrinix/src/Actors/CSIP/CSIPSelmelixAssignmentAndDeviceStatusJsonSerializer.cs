using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Text.Json;

namespace Torrinix.Actors.CSIP;

/// <summary>
/// Combination assignment and device state for Selmelix request and change.
/// </summary>
public static class CSIPSelmelixAssignmentAndDeviceStatusJsonSerializer
{
    /// <summary>
    /// Combination assignment and device state for Selmelix request and change.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CSIPSelmelixAssignmentAndDeviceStatus GetCSIPSelmelixAssignmentAndDeviceStatus(this JsonElement element)
       => new(element);

    /// <summary>
    /// Combination assignment and device state for Selmelix request and change.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CSIPSelmelixAssignmentAndDeviceStatus GetCSIPSelmelixAssignmentAndDeviceStatus(this JsonElement element, string propertyName)
       => element.GetObject(propertyName, static e => e.GetCSIPSelmelixAssignmentAndDeviceStatus());

    /// <summary>
    /// Combination assignment and device state for Selmelix request and change.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CSIPSelmelixAssignmentAndDeviceStatus? TryGetCSIPSelmelixAssignmentAndDeviceStatus(this JsonElement element, string propertyName)
       => element.TryGetObject(propertyName, GetCSIPSelmelixAssignmentAndDeviceStatus);

    /// <summary>
    /// Combination assignment and device state for Selmelix request and change.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CSIPSelmelixAssignmentAndDeviceStatus> GetCSIPSelmelixAssignmentAndDeviceStatusArray(this JsonElement element)
       => element.GetObjectArray(static e => e.GetCSIPSelmelixAssignmentAndDeviceStatus());

    /// <summary>
    /// Combination assignment and device state for Selmelix request and change.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CSIPSelmelixAssignmentAndDeviceStatus> GetCSIPSelmelixAssignmentAndDeviceStatusArray(this JsonElement element, string propertyName)
       => element.GetObjectArray(propertyName, static e => e.GetCSIPSelmelixAssignmentAndDeviceStatus());

    /// <summary>
    /// Combination assignment and device state for Selmelix request and change.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CSIPSelmelixAssignmentAndDeviceStatus>? TryGetCSIPSelmelixAssignmentAndDeviceStatusArray(this JsonElement element, string propertyName)
       => element.TryGetObjectArray(propertyName, GetCSIPSelmelixAssignmentAndDeviceStatus);
}
