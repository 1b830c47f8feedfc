using Torrinix.Actors.SigningAuthorities.Edges;
using Torrinix.Actors.Sites.Edges;
using Torrinix.Actors.Utilities.Edges;
using Torrinix.Actors.Weather.WeatherProvider.Edges;
using Torrinix.Actors.Weather.WeatherStation.Edges;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Actors.Edges;
using Torrinix.Actors.Applications.TorrinixApplications.Edges;
using Torrinix.Actors.Applications.Edges;
using Torrinix.Actors.Devices.Edges;
using Torrinix.Actors.Companies.Support.Edges;
using Torrinix.Actors.CSIP.Edges;
using Torrinix.Actors.Devices.Selmelix.Edges;
using Torrinix.Actors.Groups.Edges;
using Torrinix.Actors.HesApplications.Edges;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Principals.ServicePrincipals.Edges;

namespace Torrinix.Graph.Edges;

/// <summary>
/// Handles the JSON serialization of <see cref="EdgeOut"/> instances.
/// </summary>
public static class EdgeOutJsonSerializer
{
    /// <summary>
    /// Converts a JSON payload to an <see cref="EdgeOut"/> instance.
    /// </summary>
    /// <param name="element">The JSON element to serialize.</param>
    /// <pre>element must not be null.</pre>
    /// <returns>The deserialized <see cref="EdgeOut"/> instance.</returns>
    public static EdgeOut GetEdgeOut(this JsonElement element)
    {
        // The relationship string picks the concrete edge kind, and each case hands the whole
        // element to that kind's own serializer, which checks "r" again in its constructor.
        // Several kinds share a short name, such as Device, Certificate or Administrator, under
        // different paths, so every target is written with its full namespace to keep the
        // overloads apart. The strings must match each type's Relationship value exactly,
        // including case, because a switch on strings compares them ordinally. Any value not
        // listed here, including a missing "r", ends in the default arm with a JsonException that
        // quotes the value it found. Adding a new edge type means adding its relationship string
        // and serializer here, or payloads of that kind cannot be read back. The property, array
        // and try variants below all route each element through this method, so they reject
        // unknown relationships the same way.
        return element.GetString("r") switch
        {
            "Actors/Applications/TorrinixApplications/Certificate" => Torrinix.Actors.Applications.TorrinixApplications.Edges.CertificateJsonSerializer.GetCertificate(element),
            "Actors/Applications/TorrinixApplications/ClientApplication" => Torrinix.Actors.Applications.TorrinixApplications.Edges.ClientApplicationJsonSerializer.GetClientApplication(element),
            "Actors/Applications/TorrinixApplications/Device" => Torrinix.Actors.Applications.TorrinixApplications.Edges.DeviceJsonSerializer.GetDevice(element),
            "Actors/Applications/TorrinixApplications/SigningAuthority" => Torrinix.Actors.Applications.TorrinixApplications.Edges.SigningAuthorityJsonSerializer.GetSigningAuthority(element),
            "Actors/Applications/Administrator" => Torrinix.Actors.Applications.Edges.AdministratorJsonSerializer.GetAdministrator(element),
            "Actors/Applications/Contributor" => Torrinix.Actors.Applications.Edges.ContributorJsonSerializer.GetContributor(element),
            "Actors/Applications/Reader" => Torrinix.Actors.Applications.Edges.ReaderJsonSerializer.GetReader(element),
            "Actors/Applications/ServicePrincipal" => Torrinix.Actors.Applications.Edges.ServicePrincipalJsonSerializer.GetServicePrincipal(element),
            "Actors/Applications/ValidUser" => Torrinix.Actors.Applications.Edges.ValidUserJsonSerializer.GetValidUser(element),
            "Actors/Companies/Support/SelmelixDevice" => Torrinix.Actors.Companies.Support.Edges.SelmelixDeviceJsonSerializer.GetSelmelixDevice(element),
            "Actors/CSIP/Device" => Torrinix.Actors.CSIP.Edges.DeviceJsonSerializer.GetDevice(element),
            "Actors/Devices/Selmelix/Device" => Torrinix.Actors.Devices.Selmelix.Edges.DeviceJsonSerializer.GetDevice(element),
            "Actors/Devices/Selmelix/DeviceConfiguration" => Torrinix.Actors.Devices.Selmelix.Edges.DeviceConfigurationJsonSerializer.GetDeviceConfiguration(element),
            "Actors/Devices/Selmelix/HesApplicationInstallation" => Torrinix.Actors.Devices.Selmelix.Edges.HesApplicationInstallationJsonSerializer.GetHesApplicationInstallation(element),
            "Actors/Devices/Selmelix/Transaction" => Torrinix.Actors.Devices.Selmelix.Edges.TransactionJsonSerializer.GetTransaction(element),
            "Actors/Devices/Certificate" => Torrinix.Actors.Devices.Edges.CertificateJsonSerializer.GetCertificate(element),
            "Actors/Administrator" => Torrinix.Actors.Edges.AdministratorJsonSerializer.GetAdministrator(element),
            "Actors/Contributor" => Torrinix.Actors.Edges.ContributorJsonSerializer.GetContributor(element),
            "Actors/Device" => Torrinix.Actors.Edges.DeviceJsonSerializer.GetDevice(element),
            "Actors/Reader" => Torrinix.Actors.Edges.ReaderJsonSerializer.GetReader(element),
            "Actors/ValidUser" => Torrinix.Actors.Edges.ValidUserJsonSerializer.GetValidUser(element),
            "Actors/Groups/Device" => Torrinix.Actors.Groups.Edges.DeviceJsonSerializer.GetDevice(element),
            "Actors/HesApplications/ControlSummary" => Torrinix.Actors.HesApplications.Edges.ControlSummaryJsonSerializer.GetControlSummary(element),
            "Actors/HesApplications/HesApplicationInstallation" => Torrinix.Actors.HesApplications.Edges.HesApplicationInstallationJsonSerializer.GetHesApplicationInstallation(element),
            "Actors/HesApplications/HesApplicationVersion" => Torrinix.Actors.HesApplications.Edges.HesApplicationVersionJsonSerializer.GetHesApplicationVersion(element),
            "Actors/HesApplications/HesApplicationVersionDependency" => Torrinix.Actors.HesApplications.Edges.HesApplicationVersionDependencyJsonSerializer.GetHesApplicationVersionDependency(element),
            "Actors/SigningAuthorities/Certificate" => Torrinix.Actors.SigningAuthorities.Edges.CertificateJsonSerializer.GetCertificate(element),
            "Actors/SigningAuthorities/Device" => Torrinix.Actors.SigningAuthorities.Edges.DeviceJsonSerializer.GetDevice(element),
            "Actors/Sites/Device" => Torrinix.Actors.Sites.Edges.DeviceJsonSerializer.GetDevice(element),
            "Actors/Sites/UtilityContract" => Torrinix.Actors.Sites.Edges.UtilityContractJsonSerializer.GetUtilityContract(element),
            "Actors/Utilities/CSIPAggregator" => Torrinix.Actors.Utilities.Edges.CSIPAggregatorJsonSerializer.GetCSIPAggregator(element),
            "Actors/Utilities/UtilityContract" => Torrinix.Actors.Utilities.Edges.UtilityContractJsonSerializer.GetUtilityContract(element),
            "Actors/Weather/WeatherProvider/WeatherStation" => Torrinix.Actors.Weather.WeatherProvider.Edges.WeatherStationJsonSerializer.GetWeatherStation(element),
            "Actors/Weather/WeatherStation/SelmelixDevice" => Torrinix.Actors.Weather.WeatherStation.Edges.SelmelixDeviceJsonSerializer.GetSelmelixDevice(element),
            "Principals/ServicePrincipals/Certificate" => Torrinix.Principals.ServicePrincipals.Edges.CertificateJsonSerializer.GetCertificate(element),
            "Principals/ServicePrincipals/Device" => Torrinix.Principals.ServicePrincipals.Edges.DeviceJsonSerializer.GetDevice(element),
            _ => throw new JsonException($"Invalid virtual discriminator: '{element.GetString("r")}'.")
        };
    }

    /// <summary>
    /// Attempts to retrieve an edge from a parent object.
    /// </summary>
    /// <param name="element">The JSON reference to read the property from.</param>
    /// <param name="propertyName">The name of the property to find.</param>
    /// <pre>element must not be null.</pre>
    /// <pre>propertyName must not be null.</pre>
    /// <returns>The specified edge instance.</returns>
    /// <exception cref="JsonException">The specified property was not set.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EdgeOut GetEdgeOut(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetEdgeOut);

    /// <summary>
    /// Attempts to retrieve an edge from a parent object.
    /// </summary>
    /// <param name="element">The JSON reference to read the property from.</param>
    /// <param name="propertyName">The name of the property to find.</param>
    /// <pre>element must not be null.</pre>
    /// <pre>propertyName must not be null.</pre>
    /// <returns>The specified edge instance or <b>NULL</b> if the property was not set.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EdgeOut? TryGetEdgeOut(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetEdgeOut);

    /// <summary>
    /// Converts a JSON payload to an array of <see cref="EdgeOut"/> instances.
    /// </summary>
    /// <param name="element">The JSON element to serialize.</param>
    /// <pre>element must not be null.</pre>
    /// <returns>The deserialized array of <see cref="EdgeOut"/> instances.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EdgeOut> GetEdgeOutArray(this JsonElement element) => element.GetObjectArray(GetEdgeOut);

    /// <summary>
    /// Converts a JSON payload to an array of <see cref="EdgeOut"/> instances.
    /// </summary>
    /// <param name="element">The JSON element to serialize.</param>
    /// <param name="propertyName">The name of the JSON property to serialize.</param>
    /// <pre>element must not be null.</pre>
    /// <pre>propertyName must not be null.</pre>
    /// <returns>The deserialized array of <see cref="EdgeOut"/> instances.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EdgeOut> GetEdgeOutArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetEdgeOut);

    /// <summary>
    /// Converts a JSON payload to an array of <see cref="EdgeOut"/> instances.
    /// </summary>
    /// <param name="element">The JSON element to serialize.</param>
    /// <param name="propertyName">The name of the JSON property to serialize.</param>
    /// <pre>element must not be null.</pre>
    /// <pre>propertyName must not be null.</pre>
    /// <returns>The deserialized array of <see cref="EdgeOut"/> instances or <b><see langword="null"/></b> if the property is missing.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EdgeOut>? TryGetEdgeOutArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetEdgeOut);
}
