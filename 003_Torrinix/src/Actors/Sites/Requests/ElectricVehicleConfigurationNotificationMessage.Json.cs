/*
 * Extension methods that turn JSON elements into ElectricVehicleConfigurationNotificationMessage
 * values, singly or as read-only lists. Only the first method builds an instance, by calling the
 * internal JSON constructor. Every other method passes that method as the per-element reader to
 * GetObject, TryGetObject, GetObjectArray or TryGetObjectArray from Torrinix.Text.Json, and that
 * helper decides how the named property or array is found.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites.Requests;

public static class ElectricVehicleConfigurationNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleConfigurationNotificationMessage
                  GetElectricVehicleConfigurationNotificationMessage(this JsonElement element)
    {
        return new ElectricVehicleConfigurationNotificationMessage(element);
    }

    /// <summary>
    /// Reads the object under propertyName, with the one-argument overload as the converter for
    /// that value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleConfigurationNotificationMessage
                  GetElectricVehicleConfigurationNotificationMessage(this JsonElement element,
                                                                     string           propertyName)
    {
        return element.GetObject(propertyName, GetElectricVehicleConfigurationNotificationMessage);
    }

    /// <summary>
    /// Pairs the single-element reader with TryGetObject instead of GetObject; what a missing
    /// property yields is left to that helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleConfigurationNotificationMessage
                  TryGetElectricVehicleConfigurationNotificationMessage(this JsonElement element,
                                                                        string           propertyName)
    {
        return element.TryGetObject(propertyName, GetElectricVehicleConfigurationNotificationMessage);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricVehicleConfigurationNotificationMessage>
                  GetElectricVehicleConfigurationNotificationMessageArray(this JsonElement element)
    {
        // Treats element itself as the array, with no property lookup, and converts each entry
        // with the single-element overload.
        return element.GetObjectArray(GetElectricVehicleConfigurationNotificationMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricVehicleConfigurationNotificationMessage>
                  GetElectricVehicleConfigurationNotificationMessageArray(this JsonElement element,
                                                                          string           propertyName)
    {
        return element.GetObjectArray(propertyName, GetElectricVehicleConfigurationNotificationMessage);
    }

    /// <summary>
    /// Same conversion as the named-array overload, but routed through TryGetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricVehicleConfigurationNotificationMessage>
                  TryGetElectricVehicleConfigurationNotificationMessageArray(this   JsonElement element,
                                                                             string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetElectricVehicleConfigurationNotificationMessage);
    }
}
