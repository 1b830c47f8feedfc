/*
 * Reads AddElectricVehicleNotificationMessage values out of System.Text.Json elements. The
 * parameterless overload calls the message's JSON constructor. Each other method passes that
 * overload as a method group to a generic helper from Torrinix.Text.Json, which looks up the named
 * property or reads an array. Unlike the XML readers, these methods involve no prefix or
 * namespace-manager defaults.
 */
namespace Torrinix.Actors.Devices.Selmelix.Requests;

using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;

public static class AddElectricVehicleNotificationMessageJsonSerializer {

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddElectricVehicleNotificationMessage GetAddElectricVehicleNotificationMessage(this JsonElement element) => new AddElectricVehicleNotificationMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddElectricVehicleNotificationMessage GetAddElectricVehicleNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetAddElectricVehicleNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddElectricVehicleNotificationMessage? TryGetAddElectricVehicleNotificationMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetAddElectricVehicleNotificationMessage);

    /// <summary>
    /// Takes no property name, so element itself is what GetObjectArray reads. The single-element
    /// overload is passed in as the reader for each item.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddElectricVehicleNotificationMessage> GetAddElectricVehicleNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetAddElectricVehicleNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddElectricVehicleNotificationMessage> GetAddElectricVehicleNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetAddElectricVehicleNotificationMessage);

    /// <summary>
    /// Nullable counterpart of the named array overload, routed through TryGetObjectArray instead
    /// of GetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddElectricVehicleNotificationMessage>? TryGetAddElectricVehicleNotificationMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetAddElectricVehicleNotificationMessage);

}
