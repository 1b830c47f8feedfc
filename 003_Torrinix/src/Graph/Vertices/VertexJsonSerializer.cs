/*
 * Turns a JSON element into one of the concrete graph vertex types by reading its "pk" string and
 * handing the element to the matching per-type reader. GetVertex is the core dispatcher, and the
 * property and array wrappers feed it through the shared object helpers, so nested vertices
 * anywhere in a document go through the same table. GetVertexController runs a parallel table over
 * the same discriminator values but builds controller objects instead of vertices. The two tables
 * hold the same thirty-two keys in the same order. When a vertex type is added or renamed, both
 * tables must be edited together, along with the XML dispatcher.
 */
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using Torrinix.Text.Json;

namespace Torrinix.Graph.Vertices
{
    /// <summary>
    /// Holds extension methods on JsonElement, so callers write element.GetVertex() on any element
    /// taken from parsed JSON, with no instance state shared between calls.
    /// </summary>
    public static class VertexJsonSerializer
    {
        /// <summary>
        /// Reads the "pk" string of this element and returns the vertex built by the reader for
        /// that type. The element itself, not a child, is passed on, so each reader sees the
        /// discriminator alongside the type's own properties. For example, an element whose pk is
        /// "Actors/Devices/Home/Home" is built by HomeJsonSerializer.GetHome. The return type is
        /// the Vertex base, so callers must cast or pattern-match to reach type-specific members.
        /// </summary>
        public static Vertex GetVertex(this JsonElement element)
        {
            // A C# switch on a string compares with ordinal, case-sensitive equality, so
            // "actors/devices/home/home" or a value with trailing spaces falls to the default. A
            // null value matches no case and also lands there.
            switch (element.GetString("pk"))
            {
                // Each key is the target reader's namespace without the leading Torrinix segment,
                // followed by the type name. For example, Actors/Devices/SolarPanels/SolarPanel
                // goes to Torrinix.Actors.Devices.SolarPanels.SolarPanelJsonSerializer. Keeping
                // that pattern makes a new case easy to check against its serializer class.
                case "Actors/Applications/TorrinixApplications/TorrinixApplication": return Torrinix.Actors.Applications.TorrinixApplications.TorrinixApplicationJsonSerializer.GetTorrinixApplication(element);
                case "Actors/Applications/ClientApplications/TorrinixClientApplication": return Torrinix.Actors.Applications.ClientApplications.TorrinixClientApplicationJsonSerializer.GetTorrinixClientApplication(element);
                case "Actors/Companies/Support/SupportCompany": return Torrinix.Actors.Companies.Support.SupportCompanyJsonSerializer.GetSupportCompany(element);
                case "Actors/CSIP/CSIPAggregator": return Torrinix.Actors.CSIP.CSIPAggregatorJsonSerializer.GetCSIPAggregator(element);
                case "Actors/Devices/AutomaticTransferSwitches/AutomaticTransferSwitch": return Torrinix.Actors.Devices.AutomaticTransferSwitches.AutomaticTransferSwitchJsonSerializer.GetAutomaticTransferSwitch(element);
                case "Actors/Devices/Selmelix/SelmelixDevice": return Torrinix.Actors.Devices.Selmelix.SelmelixDeviceJsonSerializer.GetSelmelixDevice(element);
                case "Actors/Devices/ElectricVehicles/ElectricVehicle": return Torrinix.Actors.Devices.ElectricVehicles.ElectricVehicleJsonSerializer.GetElectricVehicle(element);
                case "Actors/Devices/ElectricVehicles/ElectricVehicleMetadata": return Torrinix.Actors.Devices.ElectricVehicles.ElectricVehicleMetadataJsonSerializer.GetElectricVehicleMetadata(element);
                case "Actors/Devices/EnergyStorageSystem/EnergyStorageSystem": return Torrinix.Actors.Devices.EnergyStorageSystem.EnergyStorageSystemJsonSerializer.GetEnergyStorageSystem(element);
                case "Actors/Devices/Home/Home": return Torrinix.Actors.Devices.Home.HomeJsonSerializer.GetHome(element);
                case "Actors/Devices/HomeEnergyMonitor/HomeEnergyMonitor": return Torrinix.Actors.Devices.HomeEnergyMonitor.HomeEnergyMonitorJsonSerializer.GetHomeEnergyMonitor(element);
                case "Actors/Devices/HVACs/AirConditioner/AirConditioner": return Torrinix.Actors.Devices.HVACs.AirConditioner.AirConditionerJsonSerializer.GetAirConditioner(element);
                case "Actors/Devices/HVACs/ElectricHeater/ElectricHeater": return Torrinix.Actors.Devices.HVACs.ElectricHeater.ElectricHeaterJsonSerializer.GetElectricHeater(element);
                case "Actors/Devices/SolarPanels/SolarPanel": return Torrinix.Actors.Devices.SolarPanels.SolarPanelJsonSerializer.GetSolarPanel(element);
                case "Actors/Devices/SolarPanels/SolarPanelMetadata": return Torrinix.Actors.Devices.SolarPanels.SolarPanelMetadataJsonSerializer.GetSolarPanelMetadata(element);
                case "Actors/Devices/Transformer/Transformer": return Torrinix.Actors.Devices.Transformer.TransformerJsonSerializer.GetTransformer(element);
                case "Actors/Devices/UninterruptiblePowerSupplies/UninterruptiblePowerSupply": return Torrinix.Actors.Devices.UninterruptiblePowerSupplies.UninterruptiblePowerSupplyJsonSerializer.GetUninterruptiblePowerSupply(element);
                case "Actors/Groups/SelmelixGroup": return Torrinix.Actors.Groups.SelmelixGroupJsonSerializer.GetSelmelixGroup(element);
                case "Actors/HesApplications/HesApplication": return Torrinix.Actors.HesApplications.HesApplicationJsonSerializer.GetHesApplication(element);
                case "Actors/HesApplications/HesApplicationInstallation": return Torrinix.Actors.HesApplications.HesApplicationInstallationJsonSerializer.GetHesApplicationInstallation(element);
                case "Actors/HesApplications/HesApplicationVersion": return Torrinix.Actors.HesApplications.HesApplicationVersionJsonSerializer.GetHesApplicationVersion(element);
                case "Actors/SigningAuthorities/SigningAuthority": return Torrinix.Actors.SigningAuthorities.SigningAuthorityJsonSerializer.GetSigningAuthority(element);
                case "Actors/Sites/Residential/ResidentialSite": return Torrinix.Actors.Sites.Residential.ResidentialSiteJsonSerializer.GetResidentialSite(element);
                case "Actors/Tariffs/TariffManagement": return Torrinix.Actors.Tariffs.TariffManagementJsonSerializer.GetTariffManagement(element);
                case "Actors/Utilities/Contracts/UtilityContract": return Torrinix.Actors.Utilities.Contracts.UtilityContractJsonSerializer.GetUtilityContract(element);
                case "Actors/Weather/WeatherProvider/WeatherProvider": return Torrinix.Actors.Weather.WeatherProvider.WeatherProviderJsonSerializer.GetWeatherProvider(element);
                case "Actors/Weather/WeatherStation/WeatherStation": return Torrinix.Actors.Weather.WeatherStation.WeatherStationJsonSerializer.GetWeatherStation(element);
                case "Authentication/Certificates/Certificate": return Torrinix.Authentication.Certificates.CertificateJsonSerializer.GetCertificate(element);
                case "Principals/Groups/TorrinixGroup": return Torrinix.Principals.Groups.TorrinixGroupJsonSerializer.GetTorrinixGroup(element);
                case "Principals/ServicePrincipals/TorrinixServicePrincipal": return Torrinix.Principals.ServicePrincipals.TorrinixServicePrincipalJsonSerializer.GetTorrinixServicePrincipal(element);
                case "Principals/Technicians/TorrinixTechnician": return Torrinix.Principals.Technicians.TorrinixTechnicianJsonSerializer.GetTorrinixTechnician(element);
                case "Principals/Users/TorrinixUser": return Torrinix.Principals.Users.TorrinixUserJsonSerializer.GetTorrinixUser(element);
                // An unknown discriminator throws instead of returning null, so no caller receives
                // an untyped result. The message reads pk a second time to quote the offending
                // value.
                default: throw new JsonException($"Invalid virtual discriminator: '{element.GetString("pk")}'.");
            }
        }

        /// <summary>
        /// Reads the named property of this element as an object and converts it with GetVertex.
        /// The static lambda captures nothing, so no closure is allocated per call. How a missing
        /// or null property is treated is left to GetObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vertex GetVertex(this JsonElement element, string propertyName) => element.GetObject(propertyName, static e => e.GetVertex());

        /// <summary>
        /// Identical to the wrapper above except that TryGetObject is used, so what an absent or
        /// null property yields is decided by that helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vertex TryGetVertex(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static e => e.GetVertex());

        /// <summary>
        /// Treats this element itself as an array and runs GetVertex on each item, so an item with
        /// an unknown pk makes the conversion throw. The object returned by GetObjectArray is cast
        /// to IReadOnlyList&lt;Vertex&gt;. That cast is checked at run time and throws
        /// InvalidCastException if the returned object does not implement the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Vertex> GetVertexArray(this JsonElement element) => (IReadOnlyList<Vertex>)element.GetObjectArray(static e => e.GetVertex());

        /// <summary>
        /// Works like the array overload above, but first takes the array from the named property
        /// of this element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Vertex> GetVertexArray(this JsonElement element, string propertyName) => (IReadOnlyList<Vertex>)element.GetObjectArray(propertyName, static e => e.GetVertex());

        /// <summary>
        /// Array counterpart of TryGetVertex, leaving absent-property handling to
        /// TryGetObjectArray. The same run-time cast to IReadOnlyList&lt;Vertex&gt; applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Vertex> TryGetVertexArray(this JsonElement element, string propertyName) => (IReadOnlyList<Vertex>)element.TryGetObjectArray(propertyName, static e => e.GetVertex());

        /// <summary>
        /// Builds the controller counterpart of a vertex rather than the vertex itself, keyed by
        /// the same pk values as GetVertex. Being internal, it is callable only from this assembly.
        /// A type added to GetVertex but not here would read as a vertex yet throw the default
        /// exception when its controller is requested.
        /// </summary>
        internal static VertexController GetVertexController(this JsonElement element)
        {
            // Uses the same ordinal, case-sensitive match as GetVertex. Each case calls the
            // Get...Controller method that sits beside the vertex reader in the same per-type
            // serializer class.
            switch (element.GetString("pk"))
            {
                case "Actors/Applications/TorrinixApplications/TorrinixApplication": return Torrinix.Actors.Applications.TorrinixApplications.TorrinixApplicationJsonSerializer.GetTorrinixApplicationController(element);
                case "Actors/Applications/ClientApplications/TorrinixClientApplication": return Torrinix.Actors.Applications.ClientApplications.TorrinixClientApplicationJsonSerializer.GetTorrinixClientApplicationController(element);
                case "Actors/Companies/Support/SupportCompany": return Torrinix.Actors.Companies.Support.SupportCompanyJsonSerializer.GetSupportCompanyController(element);
                case "Actors/CSIP/CSIPAggregator": return Torrinix.Actors.CSIP.CSIPAggregatorJsonSerializer.GetCSIPAggregatorController(element);
                case "Actors/Devices/AutomaticTransferSwitches/AutomaticTransferSwitch": return Torrinix.Actors.Devices.AutomaticTransferSwitches.AutomaticTransferSwitchJsonSerializer.GetAutomaticTransferSwitchController(element);
                case "Actors/Devices/Selmelix/SelmelixDevice": return Torrinix.Actors.Devices.Selmelix.SelmelixDeviceJsonSerializer.GetSelmelixDeviceController(element);
                case "Actors/Devices/ElectricVehicles/ElectricVehicle": return Torrinix.Actors.Devices.ElectricVehicles.ElectricVehicleJsonSerializer.GetElectricVehicleController(element);
                case "Actors/Devices/ElectricVehicles/ElectricVehicleMetadata": return Torrinix.Actors.Devices.ElectricVehicles.ElectricVehicleMetadataJsonSerializer.GetElectricVehicleMetadataController(element);
                case "Actors/Devices/EnergyStorageSystem/EnergyStorageSystem": return Torrinix.Actors.Devices.EnergyStorageSystem.EnergyStorageSystemJsonSerializer.GetEnergyStorageSystemController(element);
                case "Actors/Devices/Home/Home": return Torrinix.Actors.Devices.Home.HomeJsonSerializer.GetHomeController(element);
                case "Actors/Devices/HomeEnergyMonitor/HomeEnergyMonitor": return Torrinix.Actors.Devices.HomeEnergyMonitor.HomeEnergyMonitorJsonSerializer.GetHomeEnergyMonitorController(element);
                case "Actors/Devices/HVACs/AirConditioner/AirConditioner": return Torrinix.Actors.Devices.HVACs.AirConditioner.AirConditionerJsonSerializer.GetAirConditionerController(element);
                case "Actors/Devices/HVACs/ElectricHeater/ElectricHeater": return Torrinix.Actors.Devices.HVACs.ElectricHeater.ElectricHeaterJsonSerializer.GetElectricHeaterController(element);
                case "Actors/Devices/SolarPanels/SolarPanel": return Torrinix.Actors.Devices.SolarPanels.SolarPanelJsonSerializer.GetSolarPanelController(element);
                case "Actors/Devices/SolarPanels/SolarPanelMetadata": return Torrinix.Actors.Devices.SolarPanels.SolarPanelMetadataJsonSerializer.GetSolarPanelMetadataController(element);
                case "Actors/Devices/Transformer/Transformer": return Torrinix.Actors.Devices.Transformer.TransformerJsonSerializer.GetTransformerController(element);
                case "Actors/Devices/UninterruptiblePowerSupplies/UninterruptiblePowerSupply": return Torrinix.Actors.Devices.UninterruptiblePowerSupplies.UninterruptiblePowerSupplyJsonSerializer.GetUninterruptiblePowerSupplyController(element);
                case "Actors/Groups/SelmelixGroup": return Torrinix.Actors.Groups.SelmelixGroupJsonSerializer.GetSelmelixGroupController(element);
                case "Actors/HesApplications/HesApplication": return Torrinix.Actors.HesApplications.HesApplicationJsonSerializer.GetHesApplicationController(element);
                case "Actors/HesApplications/HesApplicationInstallation": return Torrinix.Actors.HesApplications.HesApplicationInstallationJsonSerializer.GetHesApplicationInstallationController(element);
                case "Actors/HesApplications/HesApplicationVersion": return Torrinix.Actors.HesApplications.HesApplicationVersionJsonSerializer.GetHesApplicationVersionController(element);
                case "Actors/SigningAuthorities/SigningAuthority": return Torrinix.Actors.SigningAuthorities.SigningAuthorityJsonSerializer.GetSigningAuthorityController(element);
                case "Actors/Sites/Residential/ResidentialSite": return Torrinix.Actors.Sites.Residential.ResidentialSiteJsonSerializer.GetResidentialSiteController(element);
                case "Actors/Tariffs/TariffManagement": return Torrinix.Actors.Tariffs.TariffManagementJsonSerializer.GetTariffManagementController(element);
                case "Actors/Utilities/Contracts/UtilityContract": return Torrinix.Actors.Utilities.Contracts.UtilityContractJsonSerializer.GetUtilityContractController(element);
                case "Actors/Weather/WeatherProvider/WeatherProvider": return Torrinix.Actors.Weather.WeatherProvider.WeatherProviderJsonSerializer.GetWeatherProviderController(element);
                case "Actors/Weather/WeatherStation/WeatherStation": return Torrinix.Actors.Weather.WeatherStation.WeatherStationJsonSerializer.GetWeatherStationController(element);
                case "Authentication/Certificates/Certificate": return Torrinix.Authentication.Certificates.CertificateJsonSerializer.GetCertificateController(element);
                case "Principals/Groups/TorrinixGroup": return Torrinix.Principals.Groups.TorrinixGroupJsonSerializer.GetTorrinixGroupController(element);
                case "Principals/ServicePrincipals/TorrinixServicePrincipal": return Torrinix.Principals.ServicePrincipals.TorrinixServicePrincipalJsonSerializer.GetTorrinixServicePrincipalController(element);
                case "Principals/Technicians/TorrinixTechnician": return Torrinix.Principals.Technicians.TorrinixTechnicianJsonSerializer.GetTorrinixTechnicianController(element);
                case "Principals/Users/TorrinixUser": return Torrinix.Principals.Users.TorrinixUserJsonSerializer.GetTorrinixUserController(element);
                // Uses the same message text as GetVertex, so the exception alone does not show
                // whether a vertex or a controller was being read.
                default: throw new JsonException($"Invalid virtual discriminator: '{element.GetString("pk")}'.");
            }
        }
    }
}
