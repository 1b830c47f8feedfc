/*
 * Reads a VirtualActor subtype out of an XmlElement by the text of its "pk" child element,
 * matching the JSON dispatcher key for key. GetVirtualActorFromElement does the routing. The
 * propertyName, Try and array overloads hand the property name to the shared XML object helpers
 * and call back into it for each object found. Every method turns a null prefix into "ns", and
 * when no XmlNamespaceManager is supplied it builds one with DefaultNamespaceManager. An unknown
 * discriminator ends in JsonException, the same exception type as the JSON path, so one catch
 * covers both formats.
 */
using Torrinix.Actors;
using Torrinix.Actors.Applications.TorrinixApplications;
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
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Torrinix.Actors;


/// <summary>
/// Holds no fields. All namespace context travels through the defaultPrefix and nsmgr parameters of
/// each call.
/// </summary>
public static class VirtualActorXmlSerializer
{

    /// <summary>
    /// Both parameters are optional. With neither given, the prefix is "ns" and a manager is built
    /// just for reading "pk". That manager is not forwarded: each concrete reader gets the caller's
    /// nsmgr as passed, so a direct call with nsmgr null hands null on. Calls arriving through the
    /// overloads below carry the manager those overloads built or were given.
    /// </summary>
    public static VirtualActor GetVirtualActorFromElement(this XmlElement xmlElement, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
            // The prefix fallback is written again in each case and in the default branch, so a
            // null defaultPrefix becomes "ns" everywhere. Matching is ordinal and case-sensitive,
            // as in the JSON dispatcher.
            switch (xmlElement.GetStringFromElement("pk", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns")))
            {
                
                // Keys and order match VirtualActorJsonSerializer.GetVirtualActor. Adding an actor
                // type needs a case here too, or its XML form throws while its JSON form loads.
                case  "Actors/Applications/TorrinixApplications/TorrinixApplication":
                    return xmlElement.GetTorrinixApplicationFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/Applications/ClientApplications/TorrinixClientApplication":
                    return xmlElement.GetTorrinixClientApplicationFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/Companies/Support/SupportCompany":
                    return xmlElement.GetSupportCompanyFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/CSIP/CSIPAggregator":
                    return xmlElement.GetCSIPAggregatorFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/Devices/AutomaticTransferSwitches/AutomaticTransferSwitch":
                    return xmlElement.GetAutomaticTransferSwitchFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/Devices/Selmelix/SelmelixDevice":
                    return xmlElement.GetSelmelixDeviceFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/Devices/ElectricVehicles/ElectricVehicle":
                    return xmlElement.GetElectricVehicleFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/Devices/EnergyStorageSystem/EnergyStorageSystem":
                    return xmlElement.GetEnergyStorageSystemFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/Devices/Home/Home":
                    return xmlElement.GetHomeFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/Devices/HomeEnergyMonitor/HomeEnergyMonitor":
                    return xmlElement.GetHomeEnergyMonitorFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/Devices/HVACs/AirConditioner/AirConditioner":
                    return xmlElement.GetAirConditionerFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/Devices/HVACs/ElectricHeater/ElectricHeater":
                    return xmlElement.GetElectricHeaterFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/Devices/SolarPanels/SolarPanel":
                    return xmlElement.GetSolarPanelFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/Devices/Transformer/Transformer":
                    return xmlElement.GetTransformerFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/Devices/UninterruptiblePowerSupplies/UninterruptiblePowerSupply":
                    return xmlElement.GetUninterruptiblePowerSupplyFromElement(defaultPrefix ?? "ns", nsmgr);
                
                // Each case passes the resolved prefix along. For example, a call that supplied
                // neither argument reaches GetSelmelixGroupFromElement("ns", null).
                case  "Actors/Groups/SelmelixGroup":
                    return xmlElement.GetSelmelixGroupFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/HesApplications/HesApplication":
                    return xmlElement.GetHesApplicationFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/HesApplications/HesApplicationInstallation":
                    return xmlElement.GetHesApplicationInstallationFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/HesApplications/HesApplicationVersion":
                    return xmlElement.GetHesApplicationVersionFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/SigningAuthorities/SigningAuthority":
                    return xmlElement.GetSigningAuthorityFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/Sites/Residential/ResidentialSite":
                    return xmlElement.GetResidentialSiteFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/Tariffs/TariffManagement":
                    return xmlElement.GetTariffManagementFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/Weather/WeatherProvider/WeatherProvider":
                    return xmlElement.GetWeatherProviderFromElement(defaultPrefix ?? "ns", nsmgr);
                
                case  "Actors/Weather/WeatherStation/WeatherStation":
                    return xmlElement.GetWeatherStationFromElement(defaultPrefix ?? "ns", nsmgr);
                

                // When none was supplied, builds the namespace manager a second time only to read
                // "pk" for the message. The exception type is JsonException even though the input
                // is XML.
                default: throw new JsonException($"Invalid virtual discriminator: '{xmlElement.GetStringFromElement("pk", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"))}'.");
            }
    }

    /// <summary>
    /// Unlike the single-record dispatcher, these wrappers build their default manager by binding
    /// the prefix in use (default "ns") to "urn:ieee:std:2030.5:ns" explicitly. The helper then passes that manager into the
    /// static callback, so nested lookups use the same binding.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static VirtualActor GetVirtualActorFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)  
    {
        // The lambda is static, so it cannot capture xmlElement or the outer arguments; the helper
        // supplies the prefix and manager as _defaultPrefix and _nsmgr. Because _nsmgr arrives
        // set, the dispatcher skips building its own manager and forwards this one to the concrete
        // reader.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), static (XmlElement xmlElement, String? _defaultPrefix, XmlNamespaceManager? _nsmgr) => xmlElement.GetVirtualActorFromElement(_defaultPrefix, _nsmgr));
    }

    /// <summary>
    /// Same prefix and manager resolution as the overload above, but through
    /// TryGetObjectFromElement. That helper decides what happens for a missing child; any object it
    /// does parse still throws on an unknown "pk".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static VirtualActor TryGetVirtualActorFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)  
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), static (XmlElement xmlElement, String? _defaultPrefix, XmlNamespaceManager? _nsmgr) => xmlElement.GetVirtualActorFromElement(_defaultPrefix, _nsmgr));
    }

    /// <summary>
    /// Each array item is dispatched separately on its own "pk", so one list may mix actor kinds.
    /// All items share the single namespace manager built or given in this call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<VirtualActor> GetVirtualActorArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)  
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), static (XmlElement xmlElement, String? _defaultPrefix, XmlNamespaceManager? _nsmgr) => xmlElement.GetVirtualActorFromElement(_defaultPrefix, _nsmgr));
    }

    /// <summary>
    /// Tolerant list form. It differs from the overload above only in using
    /// TryGetObjectArrayFromElement for the property lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<VirtualActor> TryGetVirtualActorArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)  
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), static (XmlElement xmlElement, String? _defaultPrefix, XmlNamespaceManager? _nsmgr) => xmlElement.GetVirtualActorFromElement(_defaultPrefix, _nsmgr));
    }


}
