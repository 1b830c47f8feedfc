using System.CodeDom.Compiler;
using System.Collections.Frozen;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Configuration;

[GeneratedCode("Torrinix.Graph", "8.1.0.1")]
public static class ComponentConfigurationXmlSerializer
{
    public static ComponentConfiguration GetComponentConfigurationFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        var type = ConfigurableComponentTypeXmlSerializer.GetConfigurableComponentTypeFromElement(xmlElement, "type", defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"));
        switch (type)
        {
            case ConfigurableComponentType.SupportCompany: return Torrinix.Actors.Companies.Support.SupportCompanyConfigurationXmlSerializer.GetSupportCompanyConfigurationFromElement(xmlElement, defaultPrefix ?? "ns",nsmgr);
            case ConfigurableComponentType.ATS: return Torrinix.Actors.Devices.AutomaticTransferSwitches.AutomaticTransferSwitchConfigurationXmlSerializer.GetAutomaticTransferSwitchConfigurationFromElement(xmlElement, defaultPrefix ?? "ns",nsmgr);
            case ConfigurableComponentType.Selmelix: return Torrinix.Actors.Devices.Selmelix.SelmelixDeviceConfigurationXmlSerializer.GetSelmelixDeviceConfigurationFromElement(xmlElement, defaultPrefix ?? "ns",nsmgr);
            case ConfigurableComponentType.Optimizer: return Torrinix.Actors.Devices.Selmelix.OptimizerApplicationConfigurationXmlSerializer.GetOptimizerApplicationConfigurationFromElement(xmlElement, defaultPrefix ?? "ns",nsmgr);
            case ConfigurableComponentType.Tariff: return Torrinix.Actors.Devices.Selmelix.TariffConfigurationXmlSerializer.GetTariffConfigurationFromElement(xmlElement, defaultPrefix ?? "ns",nsmgr);
            case ConfigurableComponentType.EV: return Torrinix.Actors.Devices.ElectricVehicles.ElectricVehicleConfigurationXmlSerializer.GetElectricVehicleConfigurationFromElement(xmlElement, defaultPrefix ?? "ns",nsmgr);
            case ConfigurableComponentType.ESS: return Torrinix.Actors.Devices.EnergyStorageSystem.EnergyStorageSystemConfigurationXmlSerializer.GetEnergyStorageSystemConfigurationFromElement(xmlElement, defaultPrefix ?? "ns",nsmgr);
            case ConfigurableComponentType.Home: return Torrinix.Actors.Devices.Home.HomeConfigurationXmlSerializer.GetHomeConfigurationFromElement(xmlElement, defaultPrefix ?? "ns",nsmgr);
            case ConfigurableComponentType.HEM: return Torrinix.Actors.Devices.HomeEnergyMonitor.HomeEnergyMonitorConfigurationXmlSerializer.GetHomeEnergyMonitorConfigurationFromElement(xmlElement, defaultPrefix ?? "ns",nsmgr);
            case ConfigurableComponentType.PV: return Torrinix.Actors.Devices.SolarPanels.SolarPanelConfigurationXmlSerializer.GetSolarPanelConfigurationFromElement(xmlElement, defaultPrefix ?? "ns",nsmgr);
            case ConfigurableComponentType.Transformer: return Torrinix.Actors.Devices.Transformer.TransformerConfigurationXmlSerializer.GetTransformerConfigurationFromElement(xmlElement, defaultPrefix ?? "ns",nsmgr);
            case ConfigurableComponentType.UPS: return Torrinix.Actors.Devices.UninterruptiblePowerSupplies.UninterruptiblePowerSupplyConfigurationXmlSerializer.GetUninterruptiblePowerSupplyConfigurationFromElement(xmlElement, defaultPrefix ?? "ns",nsmgr);
            case ConfigurableComponentType.Site: return Torrinix.Actors.Sites.Residential.ResidentialSiteConfigurationXmlSerializer.GetResidentialSiteConfigurationFromElement(xmlElement, defaultPrefix ?? "ns",nsmgr);
            default:
                throw new JsonException($"Invalid virtual discriminator: '{xmlElement.GetConfigurableComponentTypeFromElement("type", defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"))}'.");
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ComponentConfiguration GetComponentConfigurationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager(), GetComponentConfigurationFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ComponentConfiguration? TryGetComponentConfigurationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager(), GetComponentConfigurationFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ComponentConfiguration> GetComponentConfigurationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager(), GetComponentConfigurationFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ComponentConfiguration>? TryGetComponentConfigurationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager(), GetComponentConfigurationFromElement);
    }
}
