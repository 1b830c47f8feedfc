#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Configurations {
    #region JSON
    public static class EvAvailabilityForecastAppConfigurationDefinitionJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.HesApplications.Configurations.EvAvailabilityForecastAppConfigurationDefinition GetEvAvailabilityForecastAppConfigurationDefinition(this JsonElement element) => new global::Torrinix.Actors.HesApplications.Configurations.EvAvailabilityForecastAppConfigurationDefinition(element);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.HesApplications.Configurations.EvAvailabilityForecastAppConfigurationDefinition GetEvAvailabilityForecastAppConfigurationDefinition(this JsonElement element, string propertyName) => element.GetObject<global::Torrinix.Actors.HesApplications.Configurations.EvAvailabilityForecastAppConfigurationDefinition>(propertyName, GetEvAvailabilityForecastAppConfigurationDefinition);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.HesApplications.Configurations.EvAvailabilityForecastAppConfigurationDefinition? TryGetEvAvailabilityForecastAppConfigurationDefinition(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetEvAvailabilityForecastAppConfigurationDefinition);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<global::Torrinix.Actors.HesApplications.Configurations.EvAvailabilityForecastAppConfigurationDefinition> GetEvAvailabilityForecastAppConfigurationDefinitionArray(this JsonElement element) => element.GetObjectArray(GetEvAvailabilityForecastAppConfigurationDefinition);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<global::Torrinix.Actors.HesApplications.Configurations.EvAvailabilityForecastAppConfigurationDefinition> GetEvAvailabilityForecastAppConfigurationDefinitionArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetEvAvailabilityForecastAppConfigurationDefinition);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<global::Torrinix.Actors.HesApplications.Configurations.EvAvailabilityForecastAppConfigurationDefinition>? TryGetEvAvailabilityForecastAppConfigurationDefinitionArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetEvAvailabilityForecastAppConfigurationDefinition);
    }
    #endregion
    #region XML
    public static class EvAvailabilityForecastAppConfigurationDefinitionXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.HesApplications.Configurations.EvAvailabilityForecastAppConfigurationDefinition GetEvAvailabilityForecastAppConfigurationDefinitionFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
            => new global::Torrinix.Actors.HesApplications.Configurations.EvAvailabilityForecastAppConfigurationDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.HesApplications.Configurations.EvAvailabilityForecastAppConfigurationDefinition GetEvAvailabilityForecastAppConfigurationDefinitionFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEvAvailabilityForecastAppConfigurationDefinitionFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.HesApplications.Configurations.EvAvailabilityForecastAppConfigurationDefinition? TryGetEvAvailabilityForecastAppConfigurationDefinitionFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEvAvailabilityForecastAppConfigurationDefinitionFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<global::Torrinix.Actors.HesApplications.Configurations.EvAvailabilityForecastAppConfigurationDefinition> GetEvAvailabilityForecastAppConfigurationDefinitionArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement<global::Torrinix.Actors.HesApplications.Configurations.EvAvailabilityForecastAppConfigurationDefinition>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEvAvailabilityForecastAppConfigurationDefinitionFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<global::Torrinix.Actors.HesApplications.Configurations.EvAvailabilityForecastAppConfigurationDefinition>? TryGetEvAvailabilityForecastAppConfigurationDefinitionArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEvAvailabilityForecastAppConfigurationDefinitionFromElement);
    }
    #endregion
}
