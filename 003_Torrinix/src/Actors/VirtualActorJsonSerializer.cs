/*
 * Turns a JSON object into the concrete VirtualActor subtype, or the matching internal
 * VirtualActorController, chosen by its "pk" string discriminator. GetVirtualActor does the
 * routing. The property and array overloads only pass it to the shared Torrinix.Text.Json object
 * helpers as the per-object reader, so every nested object, including each array item, goes back
 * through the same switch. GetVirtualActorController repeats the same key table with controller
 * readers. Each key is the actor's namespace path after Torrinix, joined by slashes, plus a final
 * segment naming the reader it routes to. A discriminator outside the table throws JsonException.
 */
using Torrinix.Actors;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Actors.Applications.TorrinixApplications;
using Torrinix.Text.Json;
using static System.Threading.Timeout;
using Torrinix.Actors.Applications.ClientApplications;
using Torrinix.Actors.Companies.Support;
using Torrinix.Actors.CSIP;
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
using Torrinix.Actors.Groups;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.SigningAuthorities;
using Torrinix.Actors.Sites.Residential;
using Torrinix.Actors.Tariffs;
using Torrinix.Actors.Weather.WeatherProvider;
using Torrinix.Actors.Weather.WeatherStation;

namespace Torrinix.Actors;


/// <summary>
/// Holds no fields, so every call works only from the element it is given and the reader that
/// element's "pk" selects.
/// </summary>
public static class VirtualActorJsonSerializer
{
    /// <summary>
    /// Entry point for a single actor object: the caller passes the object itself, not a parent
    /// holding it. The propertyName overloads below do that lookup first and then call back into
    /// this method.
    /// </summary>
    public static VirtualActor GetVirtualActor(this JsonElement element)  
    {
        
            // Matching uses C# string switch semantics, which are ordinal and case-sensitive.
            // "Actors/Devices/Home/Home" goes to GetHome, while "actors/devices/home/home" falls
            // through to the default branch. The chosen reader receives the whole element,
            // including its "pk" property.
            switch (element.GetString("pk"))
            {
                
                // These 24 keys must stay identical to those in GetVirtualActorController and in
                // VirtualActorXmlSerializer. A key added only here would let that type load as a
                // JSON actor while its controller or XML form throws.
                case  "Actors/Applications/TorrinixApplications/TorrinixApplication":
                    return element.GetTorrinixApplication();
                
                case  "Actors/Applications/ClientApplications/TorrinixClientApplication":
                    return element.GetTorrinixClientApplication();
                
                case  "Actors/Companies/Support/SupportCompany":
                    return element.GetSupportCompany();
                
                case  "Actors/CSIP/CSIPAggregator":
                    return element.GetCSIPAggregator();
                
                case  "Actors/Devices/AutomaticTransferSwitches/AutomaticTransferSwitch":
                    return element.GetAutomaticTransferSwitch();
                
                case  "Actors/Devices/Selmelix/SelmelixDevice":
                    return element.GetSelmelixDevice();
                
                case  "Actors/Devices/ElectricVehicles/ElectricVehicle":
                    return element.GetElectricVehicle();
                
                case  "Actors/Devices/EnergyStorageSystem/EnergyStorageSystem":
                    return element.GetEnergyStorageSystem();
                
                case  "Actors/Devices/Home/Home":
                    return element.GetHome();
                
                case  "Actors/Devices/HomeEnergyMonitor/HomeEnergyMonitor":
                    return element.GetHomeEnergyMonitor();
                
                case  "Actors/Devices/HVACs/AirConditioner/AirConditioner":
                    return element.GetAirConditioner();
                
                case  "Actors/Devices/HVACs/ElectricHeater/ElectricHeater":
                    return element.GetElectricHeater();
                
                case  "Actors/Devices/SolarPanels/SolarPanel":
                    return element.GetSolarPanel();
                
                case  "Actors/Devices/Transformer/Transformer":
                    return element.GetTransformer();
                
                case  "Actors/Devices/UninterruptiblePowerSupplies/UninterruptiblePowerSupply":
                    return element.GetUninterruptiblePowerSupply();
                
                // This key has no repeated final folder, because the type sits directly in
                // Torrinix.Actors.Groups. The key is just Actors/Groups plus the type segment, and
                // the same holds for Actors/Tariffs/TariffManagement.
                case  "Actors/Groups/SelmelixGroup":
                    return element.GetSelmelixGroup();
                
                // The three HesApplications keys share the Actors/HesApplications prefix and are
                // told apart only by their last segment.
                case  "Actors/HesApplications/HesApplication":
                    return element.GetHesApplication();
                
                case  "Actors/HesApplications/HesApplicationInstallation":
                    return element.GetHesApplicationInstallation();
                
                case  "Actors/HesApplications/HesApplicationVersion":
                    return element.GetHesApplicationVersion();
                
                case  "Actors/SigningAuthorities/SigningAuthority":
                    return element.GetSigningAuthority();
                
                case  "Actors/Sites/Residential/ResidentialSite":
                    return element.GetResidentialSite();
                
                case  "Actors/Tariffs/TariffManagement":
                    return element.GetTariffManagement();
                
                case  "Actors/Weather/WeatherProvider/WeatherProvider":
                    return element.GetWeatherProvider();
                
                case  "Actors/Weather/WeatherStation/WeatherStation":
                    return element.GetWeatherStation();
                

                // Reads "pk" a second time only to build the message. For a pk of
                // "Actors/Devices/Lamp" the text is Invalid virtual discriminator:
                // 'Actors/Devices/Lamp'. What reaches this branch when "pk" is absent depends on
                // what GetString yields for a missing property.
                default: throw new JsonException($"Invalid virtual discriminator: '{element.GetString("pk")}'.");
            }
    }

    /// <summary>
    /// Looks up propertyName on this element and parses the object found there through
    /// GetVirtualActor. Behaviour for a missing property belongs to GetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static VirtualActor GetVirtualActor(this JsonElement element, String propertyName)  
    {
        return element.GetObject(propertyName, jsonElement => jsonElement.GetVirtualActor());
    }

    /// <summary>
    /// Differs from the overload above only in using TryGetObject for the property lookup. Whenever
    /// the nested object is actually parsed, an unknown discriminator still ends in JsonException.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static VirtualActor TryGetVirtualActor(this JsonElement element, String propertyName)  
    {
        return element.TryGetObject(propertyName, jsonElement => jsonElement.GetVirtualActor());
    }

    /// <summary>
    /// For an element that is itself an array. Each item is dispatched on its own "pk", so one list
    /// can mix device, site and application actors.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<VirtualActor> GetVirtualActorArray(this JsonElement element)  
    {
        return element.GetObjectArray(jsonElement => jsonElement.GetVirtualActor());
    }

    /// <summary>
    /// Array form for a named property. Each item goes through GetVirtualActor, so an unknown key
    /// in any item surfaces as JsonException inside the helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<VirtualActor> GetVirtualActorArray(this JsonElement element, String propertyName)  
    {
        return element.GetObjectArray(propertyName, jsonElement => jsonElement.GetVirtualActor());
    }

    /// <summary>
    /// Tolerant array form built on TryGetObjectArray. Only the property lookup differs from the
    /// overload above; item parsing is the same.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<VirtualActor> TryGetVirtualActorArray(this JsonElement element, String propertyName)  
    {
        return element.TryGetObjectArray(propertyName, jsonElement => jsonElement.GetVirtualActor());
    }

    /// <summary>
    /// Builds the VirtualActorController for an actor object instead of the actor itself. It reads
    /// the same "pk" key and must keep the same case list as GetVirtualActor, with each case
    /// calling the Controller reader of the same type.
    /// </summary>
    internal static VirtualActorController GetVirtualActorController(this JsonElement element)
    {
            switch (element.GetString("pk"))
            {
                
                case  "Actors/Applications/TorrinixApplications/TorrinixApplication":
                    return element.GetTorrinixApplicationController();
                
                case  "Actors/Applications/ClientApplications/TorrinixClientApplication":
                    return element.GetTorrinixClientApplicationController();
                
                case  "Actors/Companies/Support/SupportCompany":
                    return element.GetSupportCompanyController();
                
                case  "Actors/CSIP/CSIPAggregator":
                    return element.GetCSIPAggregatorController();
                
                case  "Actors/Devices/AutomaticTransferSwitches/AutomaticTransferSwitch":
                    return element.GetAutomaticTransferSwitchController();
                
                case  "Actors/Devices/Selmelix/SelmelixDevice":
                    return element.GetSelmelixDeviceController();
                
                case  "Actors/Devices/ElectricVehicles/ElectricVehicle":
                    return element.GetElectricVehicleController();
                
                case  "Actors/Devices/EnergyStorageSystem/EnergyStorageSystem":
                    return element.GetEnergyStorageSystemController();
                
                case  "Actors/Devices/Home/Home":
                    return element.GetHomeController();
                
                case  "Actors/Devices/HomeEnergyMonitor/HomeEnergyMonitor":
                    return element.GetHomeEnergyMonitorController();
                
                case  "Actors/Devices/HVACs/AirConditioner/AirConditioner":
                    return element.GetAirConditionerController();
                
                case  "Actors/Devices/HVACs/ElectricHeater/ElectricHeater":
                    return element.GetElectricHeaterController();
                
                case  "Actors/Devices/SolarPanels/SolarPanel":
                    return element.GetSolarPanelController();
                
                case  "Actors/Devices/Transformer/Transformer":
                    return element.GetTransformerController();
                
                case  "Actors/Devices/UninterruptiblePowerSupplies/UninterruptiblePowerSupply":
                    return element.GetUninterruptiblePowerSupplyController();
                
                case  "Actors/Groups/SelmelixGroup":
                    return element.GetSelmelixGroupController();
                
                case  "Actors/HesApplications/HesApplication":
                    return element.GetHesApplicationController();
                
                case  "Actors/HesApplications/HesApplicationInstallation":
                    return element.GetHesApplicationInstallationController();
                
                case  "Actors/HesApplications/HesApplicationVersion":
                    return element.GetHesApplicationVersionController();
                
                case  "Actors/SigningAuthorities/SigningAuthority":
                    return element.GetSigningAuthorityController();
                
                case  "Actors/Sites/Residential/ResidentialSite":
                    return element.GetResidentialSiteController();
                
                case  "Actors/Tariffs/TariffManagement":
                    return element.GetTariffManagementController();
                
                case  "Actors/Weather/WeatherProvider/WeatherProvider":
                    return element.GetWeatherProviderController();
                
                case  "Actors/Weather/WeatherStation/WeatherStation":
                    return element.GetWeatherStationController();
                

                // Uses the same message as the actor dispatcher, so the exception text alone does
                // not show whether an actor or a controller was being read.
                default: throw new JsonException($"Invalid virtual discriminator: '{element.GetString("pk")}'.");
            }
    }

}
