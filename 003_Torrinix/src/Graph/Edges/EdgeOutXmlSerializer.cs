/*
 * Reads polymorphic EdgeOut values from XML. It finds a child element named r and dispatches on
 * its path-like text to the reader for the matching concrete edge type. The single-element reader
 * holds the whole mapping. The named-property, optional and array helpers each pass that reader as
 * a callback to shared object readers, so a new edge type is picked up everywhere once its switch
 * arm exists. When no prefix is given, "ns" is used throughout, and a missing namespace manager is
 * built from the element.
 */
namespace Torrinix.Graph.Edges;

using System.Xml;
using System.Xml.Serialization;

public static class EdgeOutXmlSerializer
{
    /// <summary>
    /// The text of the r element selects the reader. For example, "Actors/Sites/Device" goes to the
    /// Sites device reader and "Actors/Device" to the top-level Actors device reader, so paths that
    /// share a last segment are separate keys, matched exactly and case-sensitively. The
    /// discriminator is read using defaultPrefix or "ns", and nsmgr or a manager built for that
    /// prefix. Each type reader gets the caller's nsmgr as given. An unmatched value throws, and
    /// the message quotes the value after reading r a second time.
    /// </summary>
    public static EdgeOut GetEdgeOutFromElement(this global::System.Xml.XmlElement xmlElement, string defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null) => xmlElement.GetStringFromElement("r", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns")) switch
    {
        "Actors/Applications/TorrinixApplications/Certificate" => global::Torrinix.Actors.Applications.TorrinixApplications.Edges.CertificateXmlSerializer.GetCertificateFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Applications/TorrinixApplications/ClientApplication" => global::Torrinix.Actors.Applications.TorrinixApplications.Edges.ClientApplicationXmlSerializer.GetClientApplicationFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Applications/TorrinixApplications/Device" => global::Torrinix.Actors.Applications.TorrinixApplications.Edges.DeviceXmlSerializer.GetDeviceFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Applications/TorrinixApplications/SigningAuthority" => global::Torrinix.Actors.Applications.TorrinixApplications.Edges.SigningAuthorityXmlSerializer.GetSigningAuthorityFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Applications/Administrator" => global::Torrinix.Actors.Applications.Edges.AdministratorXmlSerializer.GetAdministratorFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Applications/Contributor" => global::Torrinix.Actors.Applications.Edges.ContributorXmlSerializer.GetContributorFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Applications/Reader" => global::Torrinix.Actors.Applications.Edges.ReaderXmlSerializer.GetReaderFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Applications/ServicePrincipal" => global::Torrinix.Actors.Applications.Edges.ServicePrincipalXmlSerializer.GetServicePrincipalFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Applications/ValidUser" => global::Torrinix.Actors.Applications.Edges.ValidUserXmlSerializer.GetValidUserFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Companies/Support/SelmelixDevice" => global::Torrinix.Actors.Companies.Support.Edges.SelmelixDeviceXmlSerializer.GetSelmelixDeviceFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/CSIP/Device" => global::Torrinix.Actors.CSIP.Edges.DeviceXmlSerializer.GetDeviceFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Devices/Selmelix/Device" => global::Torrinix.Actors.Devices.Selmelix.Edges.DeviceXmlSerializer.GetDeviceFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Devices/Selmelix/DeviceConfiguration" => global::Torrinix.Actors.Devices.Selmelix.Edges.DeviceConfigurationXmlSerializer.GetDeviceConfigurationFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Devices/Selmelix/HesApplicationInstallation" => global::Torrinix.Actors.Devices.Selmelix.Edges.HesApplicationInstallationXmlSerializer.GetHesApplicationInstallationFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Devices/Selmelix/Transaction" => global::Torrinix.Actors.Devices.Selmelix.Edges.TransactionXmlSerializer.GetTransactionFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Devices/Certificate" => global::Torrinix.Actors.Devices.Edges.CertificateXmlSerializer.GetCertificateFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Administrator" => global::Torrinix.Actors.Edges.AdministratorXmlSerializer.GetAdministratorFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Contributor" => global::Torrinix.Actors.Edges.ContributorXmlSerializer.GetContributorFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Device" => global::Torrinix.Actors.Edges.DeviceXmlSerializer.GetDeviceFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Reader" => global::Torrinix.Actors.Edges.ReaderXmlSerializer.GetReaderFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/ValidUser" => global::Torrinix.Actors.Edges.ValidUserXmlSerializer.GetValidUserFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Groups/Device" => global::Torrinix.Actors.Groups.Edges.DeviceXmlSerializer.GetDeviceFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/HesApplications/ControlSummary" => global::Torrinix.Actors.HesApplications.Edges.ControlSummaryXmlSerializer.GetControlSummaryFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/HesApplications/HesApplicationInstallation" => global::Torrinix.Actors.HesApplications.Edges.HesApplicationInstallationXmlSerializer.GetHesApplicationInstallationFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/HesApplications/HesApplicationVersion" => global::Torrinix.Actors.HesApplications.Edges.HesApplicationVersionXmlSerializer.GetHesApplicationVersionFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/HesApplications/HesApplicationVersionDependency" => global::Torrinix.Actors.HesApplications.Edges.HesApplicationVersionDependencyXmlSerializer.GetHesApplicationVersionDependencyFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/SigningAuthorities/Certificate" => global::Torrinix.Actors.SigningAuthorities.Edges.CertificateXmlSerializer.GetCertificateFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/SigningAuthorities/Device" => global::Torrinix.Actors.SigningAuthorities.Edges.DeviceXmlSerializer.GetDeviceFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Sites/Device" => global::Torrinix.Actors.Sites.Edges.DeviceXmlSerializer.GetDeviceFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Sites/UtilityContract" => global::Torrinix.Actors.Sites.Edges.UtilityContractXmlSerializer.GetUtilityContractFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Utilities/CSIPAggregator" => global::Torrinix.Actors.Utilities.Edges.CSIPAggregatorXmlSerializer.GetCSIPAggregatorFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Utilities/UtilityContract" => global::Torrinix.Actors.Utilities.Edges.UtilityContractXmlSerializer.GetUtilityContractFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Weather/WeatherProvider/WeatherStation" => global::Torrinix.Actors.Weather.WeatherProvider.Edges.WeatherStationXmlSerializer.GetWeatherStationFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Actors/Weather/WeatherStation/SelmelixDevice" => global::Torrinix.Actors.Weather.WeatherStation.Edges.SelmelixDeviceXmlSerializer.GetSelmelixDeviceFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Principals/ServicePrincipals/Certificate" => global::Torrinix.Principals.ServicePrincipals.Edges.CertificateXmlSerializer.GetCertificateFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        "Principals/ServicePrincipals/Device" => global::Torrinix.Principals.ServicePrincipals.Edges.DeviceXmlSerializer.GetDeviceFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr),
        _ => throw new global::System.Text.Json.JsonException($"Invalid virtual discriminator: '{xmlElement.GetStringFromElement("r", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"))}'.")
    };

    /// <summary>
    /// Reads the EdgeOut held under the child named by propertyName, handing the found element to
    /// the discriminating reader above. Its fallback manager is built from "ns" and
    /// urn:ieee:std:2030.5:ns, the namespace Point writes to, rather than from defaultPrefix.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static EdgeOut GetEdgeOutFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEdgeOutFromElement);

    /// <summary>
    /// This variant is for a property that may be absent; how absence is reported is decided by
    /// TryGetObjectFromElement, not by the discriminator switch.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static EdgeOut TryGetEdgeOutFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEdgeOutFromElement);

    /// <summary>
    /// Reads a list of EdgeOut under propertyName. Each item is dispatched on its own r value, so
    /// one list can mix edge types such as a Sites device and a CSIP device.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<EdgeOut> GetEdgeOutArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEdgeOutFromElement);

    /// <summary>
    /// This array variant is for an optional property and passes the same callback and fallback
    /// namespace manager through TryGetObjectArrayFromElement.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<EdgeOut> TryGetEdgeOutArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEdgeOutFromElement);
}
