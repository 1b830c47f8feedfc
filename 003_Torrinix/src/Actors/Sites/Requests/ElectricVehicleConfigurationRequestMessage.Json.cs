/*
 * Turns JSON into ElectricVehicleConfigurationRequestMessage instances. The overload without a
 * property name constructs one through the internal JSON constructor. The five others reuse it as
 * the converter and differ only in two ways: whether they read a named property or an array, and
 * whether they go through the Get or the TryGet helper.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;

using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites.Requests;

/// <summary>
/// Extension methods that build ElectricVehicleConfigurationRequestMessage values from JSON, singly
/// or as arrays, by passing the single-element reader to the shared Torrinix.Text.Json helpers.
/// </summary>
public static class ElectricVehicleConfigurationRequestMessageJsonSerializer
{
    /// <summary>
    /// The only place an instance is created; every other method in this class reaches the internal
    /// constructor through this overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleConfigurationRequestMessage
                  GetElectricVehicleConfigurationRequestMessage(this JsonElement element)
    {
        return new ElectricVehicleConfigurationRequestMessage(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleConfigurationRequestMessage
                  GetElectricVehicleConfigurationRequestMessage(this JsonElement element,
                                                                string           propertyName)
    {
        return element.GetObject(propertyName, GetElectricVehicleConfigurationRequestMessage);
    }

    /// <summary>
    /// Differs from the Get form only by calling TryGetObject; what an absent or unusable property
    /// produces is decided by that helper, not here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleConfigurationRequestMessage
                  TryGetElectricVehicleConfigurationRequestMessage(this JsonElement element,
                                                                   string           propertyName)
    {
        return element.TryGetObject(propertyName, GetElectricVehicleConfigurationRequestMessage);
    }
    /// <summary>
    /// Here element is the array itself, so no property name is looked up.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricVehicleConfigurationRequestMessage>
                  GetElectricVehicleConfigurationRequestMessageArray(this JsonElement element)
    {
        return element.GetObjectArray(GetElectricVehicleConfigurationRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricVehicleConfigurationRequestMessage>
                  GetElectricVehicleConfigurationRequestMessageArray(this JsonElement element,
                                                                     string           propertyName)
    {
        return element.GetObjectArray(propertyName, GetElectricVehicleConfigurationRequestMessage);
    }

    /// <summary>
    /// Named-array variant through TryGetObjectArray, with the same single-element converter.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricVehicleConfigurationRequestMessage>
                  TryGetElectricVehicleConfigurationRequestMessageArray(this   JsonElement element,
                                                                        string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetElectricVehicleConfigurationRequestMessage);
    }
}
