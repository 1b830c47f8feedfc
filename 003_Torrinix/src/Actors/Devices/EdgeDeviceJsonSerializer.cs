using Torrinix.Graph;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Devices.AutomaticTransferSwitches;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.ElectricVehicles;
using Torrinix.Actors.Devices.EnergyStorageSystem;
using Torrinix.Actors.Devices.Home;
using Torrinix.Actors.Devices.HomeEnergyMonitor;
using Torrinix.Actors.Devices.HVACs.AirConditioner;
using Torrinix.Actors.Devices.HVACs.ElectricHeater;
using Torrinix.Actors.Devices.SolarPanels;
using Torrinix.Actors.Devices.Transformer;
using Torrinix.Actors.Devices.UninterruptiblePowerSupplies;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices;

/// <summary>Provides JSON serialization methods for EdgeDevice objects.</summary>
public static class EdgeDeviceJsonSerializer
{
    /// <summary>Converts a JSON element to its EdgeDevice representation.</summary>
    public static EdgeDevice GetEdgeDevice(this JsonElement element)
        => element.GetString("pk") switch
        {
            "Actors/Devices/AutomaticTransferSwitches/AutomaticTransferSwitch" => element.GetAutomaticTransferSwitch(),
            "Actors/Devices/Selmelix/SelmelixDevice" => element.GetSelmelixDevice(),
            "Actors/Devices/ElectricVehicles/ElectricVehicle" => element.GetElectricVehicle(),
            "Actors/Devices/EnergyStorageSystem/EnergyStorageSystem" => element.GetEnergyStorageSystem(),
            "Actors/Devices/Home/Home" => element.GetHome(),
            "Actors/Devices/HomeEnergyMonitor/HomeEnergyMonitor" => element.GetHomeEnergyMonitor(),
            "Actors/Devices/HVACs/AirConditioner/AirConditioner" => element.GetAirConditioner(),
            "Actors/Devices/HVACs/ElectricHeater/ElectricHeater" => element.GetElectricHeater(),
            "Actors/Devices/SolarPanels/SolarPanel" => element.GetSolarPanel(),
            "Actors/Devices/Transformer/Transformer" => element.GetTransformer(),
            "Actors/Devices/UninterruptiblePowerSupplies/UninterruptiblePowerSupply" => element.GetUninterruptiblePowerSupply(),
            _ => throw new JsonException("Invalid virtual discriminator: '" + element.GetString("pk") + "'."),
        };

    /// <summary>Converts a JSON element to its EdgeDevice representation from the named JSON property of the JSON object</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EdgeDevice GetEdgeDevice(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, static element => element.GetEdgeDevice());

    /// <summary>
    /// Tries to convert a JSON element to its EdgeDevice representation from the JSON property of the named JSON object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EdgeDevice? TryGetEdgeDevice(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, static element => element.GetEdgeDevice());

    /// <summary>
    /// Converts a JSON array to an array of EdgeDevice representations from the JSON property of the named JSON object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EdgeDevice> GetEdgeDeviceArray(this JsonElement element)
        => element.GetObjectArray(static element => element.GetEdgeDevice());

    /// <summary>
    /// Converts a JSON array to an array of EdgeDevice representations from the JSON property of the named JSON object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EdgeDevice> GetEdgeDeviceArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static element => element.GetEdgeDevice());

    /// <summary>
    /// Converts a JSON array to an array of EdgeDevice representations from the JSON property of the named JSON object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EdgeDevice>? TryGetEdgeDeviceArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, static element => element.GetEdgeDevice());

    /// <summary>Converts a JSON element to its EdgeDeviceController representation.</summary>
    internal static EdgeDeviceController GetEdgeDeviceController(this JsonElement element)
        => element.GetString("pk") switch
        {
            "Actors/Devices/AutomaticTransferSwitches/AutomaticTransferSwitch" => element.GetAutomaticTransferSwitchController(),
            "Actors/Devices/Selmelix/SelmelixDevice" => element.GetSelmelixDeviceController(),
            "Actors/Devices/ElectricVehicles/ElectricVehicle" => element.GetElectricVehicleController(),
            "Actors/Devices/EnergyStorageSystem/EnergyStorageSystem" => element.GetEnergyStorageSystemController(),
            "Actors/Devices/Home/Home" => element.GetHomeController(),
            "Actors/Devices/HomeEnergyMonitor/HomeEnergyMonitor" => element.GetHomeEnergyMonitorController(),
            "Actors/Devices/HVACs/AirConditioner/AirConditioner" => element.GetAirConditionerController(),
            "Actors/Devices/HVACs/ElectricHeater/ElectricHeater" => element.GetElectricHeaterController(),
            "Actors/Devices/SolarPanels/SolarPanel" => element.GetSolarPanelController(),
            "Actors/Devices/Transformer/Transformer" => element.GetTransformerController(),
            "Actors/Devices/UninterruptiblePowerSupplies/UninterruptiblePowerSupply" => element.GetUninterruptiblePowerSupplyController(),
            _ => throw new JsonException("Invalid virtual discriminator: '" + element.GetString("pk") + "'."),
        };
}
