/*
 * Reads a graph vertex from an XML element by looking up its "pk" child element and dispatching to
 * the per-type XML reader, with the same thirty-two keys as the JSON dispatcher. The prefix
 * defaults to "ns" throughout, and a namespace manager is built whenever the caller passes none.
 * The property and array wrappers resolve a named child through the shared element helpers. Each
 * element they find goes back into the core dispatcher with the prefix and manager they were
 * handed. Adding a vertex type means adding its key here as well as in the JSON tables.
 */
using System.Collections.Generic;
using System.Xml;
using System.Text.Json;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;

namespace Torrinix.Graph.Vertices
{
    /// <summary>
    /// Holds extension methods on XmlElement. The optional defaultPrefix and nsmgr parameters let a
    /// caller reuse one manager across many reads, since a null manager makes each call build its
    /// own.
    /// </summary>
    public static class VertexXmlSerializer
    {
        /// <summary>
        /// The discriminator is read from a child element named pk under the default prefix. The
        /// same element is then passed to the chosen reader so it can read its own children. A null
        /// defaultPrefix becomes "ns" at every use, so passing null and passing "ns" behave alike.
        /// </summary>
        public static Vertex GetVertexFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
            // When nsmgr is null, this lookup builds a manager from the prefix alone, unlike the
            // wrappers below, which also supply the URN urn:ieee:std:2030.5:ns. That manager is
            // used only for this lookup and is not kept.
            switch (xmlElement.GetStringFromElement("pk", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns")))
            {
                // Readers receive nsmgr exactly as the caller passed it, which can be null, rather
                // than the manager built for the pk lookup above.
                case "Actors/Applications/TorrinixApplications/TorrinixApplication": return Torrinix.Actors.Applications.TorrinixApplications.TorrinixApplicationXmlSerializer.GetTorrinixApplicationFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Applications/ClientApplications/TorrinixClientApplication": return Torrinix.Actors.Applications.ClientApplications.TorrinixClientApplicationXmlSerializer.GetTorrinixClientApplicationFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Companies/Support/SupportCompany": return Torrinix.Actors.Companies.Support.SupportCompanyXmlSerializer.GetSupportCompanyFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/CSIP/CSIPAggregator": return Torrinix.Actors.CSIP.CSIPAggregatorXmlSerializer.GetCSIPAggregatorFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Devices/AutomaticTransferSwitches/AutomaticTransferSwitch": return Torrinix.Actors.Devices.AutomaticTransferSwitches.AutomaticTransferSwitchXmlSerializer.GetAutomaticTransferSwitchFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Devices/Selmelix/SelmelixDevice": return Torrinix.Actors.Devices.Selmelix.SelmelixDeviceXmlSerializer.GetSelmelixDeviceFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Devices/ElectricVehicles/ElectricVehicle": return Torrinix.Actors.Devices.ElectricVehicles.ElectricVehicleXmlSerializer.GetElectricVehicleFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Devices/ElectricVehicles/ElectricVehicleMetadata": return Torrinix.Actors.Devices.ElectricVehicles.ElectricVehicleMetadataXmlSerializer.GetElectricVehicleMetadataFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Devices/EnergyStorageSystem/EnergyStorageSystem": return Torrinix.Actors.Devices.EnergyStorageSystem.EnergyStorageSystemXmlSerializer.GetEnergyStorageSystemFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Devices/Home/Home": return Torrinix.Actors.Devices.Home.HomeXmlSerializer.GetHomeFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Devices/HomeEnergyMonitor/HomeEnergyMonitor": return Torrinix.Actors.Devices.HomeEnergyMonitor.HomeEnergyMonitorXmlSerializer.GetHomeEnergyMonitorFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Devices/HVACs/AirConditioner/AirConditioner": return Torrinix.Actors.Devices.HVACs.AirConditioner.AirConditionerXmlSerializer.GetAirConditionerFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Devices/HVACs/ElectricHeater/ElectricHeater": return Torrinix.Actors.Devices.HVACs.ElectricHeater.ElectricHeaterXmlSerializer.GetElectricHeaterFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Devices/SolarPanels/SolarPanel": return Torrinix.Actors.Devices.SolarPanels.SolarPanelXmlSerializer.GetSolarPanelFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Devices/SolarPanels/SolarPanelMetadata": return Torrinix.Actors.Devices.SolarPanels.SolarPanelMetadataXmlSerializer.GetSolarPanelMetadataFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Devices/Transformer/Transformer": return Torrinix.Actors.Devices.Transformer.TransformerXmlSerializer.GetTransformerFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Devices/UninterruptiblePowerSupplies/UninterruptiblePowerSupply": return Torrinix.Actors.Devices.UninterruptiblePowerSupplies.UninterruptiblePowerSupplyXmlSerializer.GetUninterruptiblePowerSupplyFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Groups/SelmelixGroup": return Torrinix.Actors.Groups.SelmelixGroupXmlSerializer.GetSelmelixGroupFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/HesApplications/HesApplication": return Torrinix.Actors.HesApplications.HesApplicationXmlSerializer.GetHesApplicationFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/HesApplications/HesApplicationInstallation": return Torrinix.Actors.HesApplications.HesApplicationInstallationXmlSerializer.GetHesApplicationInstallationFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/HesApplications/HesApplicationVersion": return Torrinix.Actors.HesApplications.HesApplicationVersionXmlSerializer.GetHesApplicationVersionFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/SigningAuthorities/SigningAuthority": return Torrinix.Actors.SigningAuthorities.SigningAuthorityXmlSerializer.GetSigningAuthorityFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Sites/Residential/ResidentialSite": return Torrinix.Actors.Sites.Residential.ResidentialSiteXmlSerializer.GetResidentialSiteFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Tariffs/TariffManagement": return Torrinix.Actors.Tariffs.TariffManagementXmlSerializer.GetTariffManagementFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Utilities/Contracts/UtilityContract": return Torrinix.Actors.Utilities.Contracts.UtilityContractXmlSerializer.GetUtilityContractFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Weather/WeatherProvider/WeatherProvider": return Torrinix.Actors.Weather.WeatherProvider.WeatherProviderXmlSerializer.GetWeatherProviderFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Actors/Weather/WeatherStation/WeatherStation": return Torrinix.Actors.Weather.WeatherStation.WeatherStationXmlSerializer.GetWeatherStationFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Authentication/Certificates/Certificate": return Torrinix.Authentication.Certificates.CertificateXmlSerializer.GetCertificateFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Principals/Groups/TorrinixGroup": return Torrinix.Principals.Groups.TorrinixGroupXmlSerializer.GetTorrinixGroupFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Principals/ServicePrincipals/TorrinixServicePrincipal": return Torrinix.Principals.ServicePrincipals.TorrinixServicePrincipalXmlSerializer.GetTorrinixServicePrincipalFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Principals/Technicians/TorrinixTechnician": return Torrinix.Principals.Technicians.TorrinixTechnicianXmlSerializer.GetTorrinixTechnicianFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                case "Principals/Users/TorrinixUser": return Torrinix.Principals.Users.TorrinixUserXmlSerializer.GetTorrinixUserFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr);
                // An unmatched pk throws, including one that differs only by case. Building the
                // message runs the full lookup again, creating a fresh default manager when nsmgr
                // is null, so the value can be quoted.
                default: throw new JsonException($"Invalid virtual discriminator: '{xmlElement.GetStringFromElement("pk", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"))}'.");
            }
        }

        /// <summary>
        /// Finds the named child element and converts it with the core dispatcher. When nsmgr is
        /// null, the manager passed on binds the prefix "ns" to urn:ieee:std:2030.5:ns, even if a
        /// different defaultPrefix was given. The static lambda captures nothing and forwards
        /// whatever prefix and manager the helper hands to it into the nested read.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vertex GetVertexFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (e, dp, nsmgr) => e.GetVertexFromElement(dp, nsmgr));

        /// <summary>
        /// Identical to the wrapper above except that TryGetObjectFromElement is used, so that
        /// helper decides what an absent child yields.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Vertex TryGetVertexFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (e, dp, nsmgr) => e.GetVertexFromElement(dp, nsmgr));

        /// <summary>
        /// Reads the named child as a sequence of vertex elements through the core dispatcher. The
        /// helper's result is cast to IReadOnlyList&lt;Vertex&gt; at run time, which throws
        /// InvalidCastException if it does not implement that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Vertex> GetVertexArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => (IReadOnlyList<Vertex>)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (e, dp, nsmgr) => e.GetVertexFromElement(dp, nsmgr));

        /// <summary>
        /// Array counterpart of TryGetVertexFromElement, using the same default manager binding and
        /// the same run-time cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Vertex> TryGetVertexArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => (IReadOnlyList<Vertex>)xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (e, dp, nsmgr) => e.GetVertexFromElement(dp, nsmgr));
    }
}
