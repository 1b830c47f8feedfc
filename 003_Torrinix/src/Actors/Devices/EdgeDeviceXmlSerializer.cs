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
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices;

/// <summary>Provides XML serialization methods for EdgeDevice objects.</summary>
public static class EdgeDeviceXmlSerializer
{
    /// <summary>Converts an XML element to its EdgeDevice representation.</summary>
    public static EdgeDevice GetEdgeDeviceFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetStringFromElement("pk", defaultPrefix ?? "ns", nsmgr) switch
        {
            "Actors/Devices/AutomaticTransferSwitches/AutomaticTransferSwitch" => xmlElement.GetAutomaticTransferSwitchFromElement(defaultPrefix ?? "ns", nsmgr),
            "Actors/Devices/Selmelix/SelmelixDevice" => xmlElement.GetSelmelixDeviceFromElement(defaultPrefix ?? "ns", nsmgr),
            "Actors/Devices/ElectricVehicles/ElectricVehicle" => xmlElement.GetElectricVehicleFromElement(defaultPrefix ?? "ns", nsmgr),
            "Actors/Devices/EnergyStorageSystem/EnergyStorageSystem" => xmlElement.GetEnergyStorageSystemFromElement(defaultPrefix ?? "ns", nsmgr),
            "Actors/Devices/Home/Home" => xmlElement.GetHomeFromElement(defaultPrefix ?? "ns", nsmgr),
            "Actors/Devices/HomeEnergyMonitor/HomeEnergyMonitor" => xmlElement.GetHomeEnergyMonitorFromElement(defaultPrefix ?? "ns", nsmgr),
            "Actors/Devices/HVACs/AirConditioner/AirConditioner" => xmlElement.GetAirConditionerFromElement(defaultPrefix ?? "ns", nsmgr),
            "Actors/Devices/HVACs/ElectricHeater/ElectricHeater" => xmlElement.GetElectricHeaterFromElement(defaultPrefix ?? "ns", nsmgr),
            "Actors/Devices/SolarPanels/SolarPanel" => xmlElement.GetSolarPanelFromElement(defaultPrefix ?? "ns", nsmgr),
            "Actors/Devices/Transformer/Transformer" => xmlElement.GetTransformerFromElement(defaultPrefix ?? "ns", nsmgr),
            "Actors/Devices/UninterruptiblePowerSupplies/UninterruptiblePowerSupply" => xmlElement.GetUninterruptiblePowerSupplyFromElement(defaultPrefix ?? "ns", nsmgr),
            _ => throw new JsonException("Invalid virtual discriminator: '" + xmlElement.GetStringFromElement("pk", defaultPrefix ?? "ns", nsmgr) + "'."),
        };

    /// <summary>Converts an XML element to its EdgeDevice representation from the named XML element</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EdgeDevice GetEdgeDeviceFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEdgeDeviceFromElement);

    /// <summary>
    /// Tries to convert an XML element to its EdgeDevice representation from the XML element of the named XML element
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EdgeDevice? TryGetEdgeDeviceFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEdgeDeviceFromElement);

    /// <summary>
    /// Converts an XML element to an array of EdgeDevice representations from the named XML child element
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EdgeDevice> GetEdgeDeviceArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEdgeDeviceFromElement);

    /// <summary>
    /// Converts an XML element to an array of EdgeDevice representations from the named XML child element
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EdgeDevice>? TryGetEdgeDeviceArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEdgeDeviceFromElement);
}
