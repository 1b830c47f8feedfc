/*
 * Turns a JSON object or XML element into the concrete incoming-edge record named by its r string,
 * and wraps that lookup in property, optional and array variants. The JSON and XML dispatchers
 * list the same path strings. Each path goes to a per-type reader in the matching namespace, which
 * receives the whole element. The wrappers hand the single-element dispatcher to shared Torrinix
 * helpers as a callback, so every object they find, including each array item, is routed by its
 * own r value. In both formats, an r value that matches no listed path ends in a JsonException.
 */
#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Edges;

/// <summary>
/// JSON-side entry points for EdgeIn; all of them end up in the GetEdgeIn overload that takes only
/// the element.
/// </summary>
public static class EdgeInJsonSerializer
{
	/// <summary>
	/// Reads the r property of element itself, so element must be the edge object rather than the
	/// object that holds it.
	/// </summary>
	public static EdgeIn GetEdgeIn(this JsonElement element)
	{
		// Matching is exact string equality on the full path. The same last segment under
		// different prefixes, such as Actors/Devices/Site and Actors/Utilities/Contracts/Site,
		// therefore goes to different readers. For example, an object whose r is Principals/Reader
		// is passed unchanged to Principals.Edges.ReaderJsonSerializer.GetReader. The default arm
		// reads r a second time only to put the rejected value into the message. The XML
		// dispatcher below keeps the same list of paths, so a new edge kind needs an arm in both.
		return element.GetString("r") switch
		{
			  "Actors/Applications/ClientApplications/TorrinixApplication" => Actors.Applications.ClientApplications.Edges.TorrinixApplicationJsonSerializer.GetTorrinixApplication(element)
			, "Actors/CSIP/Utility" => Actors.CSIP.Edges.UtilityJsonSerializer.GetUtility(element)
			, "Actors/Devices/TorrinixApplication" => Actors.Devices.Edges.TorrinixApplicationJsonSerializer.GetTorrinixApplication(element)
			, "Actors/Devices/CSIPAggregator" => Actors.Devices.Edges.CSIPAggregatorJsonSerializer.GetCSIPAggregator(element)
			, "Actors/Devices/SelmelixDevice" => Actors.Devices.Edges.SelmelixDeviceJsonSerializer.GetSelmelixDevice(element)
			, "Actors/Devices/SelmelixGroup" => Actors.Devices.Edges.SelmelixGroupJsonSerializer.GetSelmelixGroup(element)
			, "Actors/Devices/ServicePrincipal" => Actors.Devices.Edges.ServicePrincipalJsonSerializer.GetServicePrincipal(element)
			, "Actors/Devices/SigningAuthority" => Actors.Devices.Edges.SigningAuthorityJsonSerializer.GetSigningAuthority(element)
			, "Actors/Devices/Site" => Actors.Devices.Edges.SiteJsonSerializer.GetSite(element)
			, "Actors/Devices/SupportCompany" => Actors.Devices.Edges.SupportCompanyJsonSerializer.GetSupportCompany(element)
			, "Actors/Devices/WeatherStation" => Actors.Devices.Edges.WeatherStationJsonSerializer.GetWeatherStation(element)
			, "Actors/HesApplications/SelmelixDevice" => Actors.HesApplications.Edges.SelmelixDeviceJsonSerializer.GetSelmelixDevice(element)
			, "Actors/HesApplications/HesApplication" => Actors.HesApplications.Edges.HesApplicationJsonSerializer.GetHesApplication(element)
			, "Actors/HesApplications/HesApplicationVersionDependant" => Actors.HesApplications.Edges.HesApplicationVersionDependantJsonSerializer.GetHesApplicationVersionDependant(element)
			, "Actors/SigningAuthorities/Application" => Actors.SigningAuthorities.Edges.ApplicationJsonSerializer.GetApplication(element)
			, "Actors/Utilities/Contracts/Site" => Actors.Utilities.Contracts.Edges.SiteJsonSerializer.GetSite(element)
			, "Actors/Utilities/Contracts/Utility" => Actors.Utilities.Contracts.Edges.UtilityJsonSerializer.GetUtility(element)
			, "Actors/Weather/WeatherStation/WeatherProvider" => Actors.Weather.WeatherStation.Edges.WeatherProviderJsonSerializer.GetWeatherProvider(element)
			, "Authentication/Certificates/Application" => Authentication.Certificates.Edges.ApplicationJsonSerializer.GetApplication(element)
			, "Authentication/Certificates/Device" => Authentication.Certificates.Edges.DeviceJsonSerializer.GetDevice(element)
			, "Authentication/Certificates/ServicePrincipal" => Authentication.Certificates.Edges.ServicePrincipalJsonSerializer.GetServicePrincipal(element)
			, "Authentication/Certificates/SigningAuthority" => Authentication.Certificates.Edges.SigningAuthorityJsonSerializer.GetSigningAuthority(element)
			, "Principals/Administrator" => Principals.Edges.AdministratorJsonSerializer.GetAdministrator(element)
			, "Principals/Contributor" => Principals.Edges.ContributorJsonSerializer.GetContributor(element)
			, "Principals/Device" => Principals.Edges.DeviceJsonSerializer.GetDevice(element)
			, "Principals/Reader" => Principals.Edges.ReaderJsonSerializer.GetReader(element)
			, "Principals/ValidUser" => Principals.Edges.ValidUserJsonSerializer.GetValidUser(element)
			, "Principals/ServicePrincipals/Application" => Principals.ServicePrincipals.Edges.ApplicationJsonSerializer.GetApplication(element)
			, _ => throw new JsonException($"Invalid virtual discriminator: '{element.GetString("r")}'.")
		};
	}

	/// <summary>
	/// Looks up propertyName on element and runs GetEdgeIn on the value found there;
	/// AggressiveInlining only asks the JIT to inline the call.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static EdgeIn GetEdgeIn(this JsonElement element, string propertyName)
		=> element
			.GetObject(propertyName, GetEdgeIn);

	/// <summary>
	/// Same lookup through TryGetObject. The result is nullable, unlike GetEdgeIn, so callers must
	/// handle null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static EdgeIn? TryGetEdgeIn(this JsonElement element, string propertyName)
		=> element
			.TryGetObject(propertyName, GetEdgeIn);

	/// <summary>
	/// For an element that is itself an array. Every item is dispatched on its own r, so one list
	/// can hold different EdgeIn subtypes.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<EdgeIn> GetEdgeInArray(this JsonElement element)
		=> element
			.GetObjectArray(GetEdgeIn);

	/// <summary>
	/// Reads the array stored under propertyName and dispatches each item separately on its own r.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<EdgeIn> GetEdgeInArray(this JsonElement element, string propertyName)
		=> element
			.GetObjectArray(propertyName, GetEdgeIn);

	/// <summary>
	/// Nullable counterpart of the property-based array reader, built on TryGetObjectArray.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<EdgeIn>? TryGetEdgeInArray(this JsonElement element, string propertyName)
		=> element
			.TryGetObjectArray(propertyName, GetEdgeIn);
}

/// <summary>
/// XML-side entry points for EdgeIn; wherever no prefix is given, "ns" is used.
/// </summary>
public static class EdgeInXmlSerializer
{
	/// <summary>
	/// Reads r from a child element of xmlElement and builds the matching EdgeIn subtype, mirroring
	/// the JSON dispatcher path for path.
	/// </summary>
	public static EdgeIn GetEdgeInFromElement(
		this System.Xml.XmlElement xmlElement,
		string? defaultPrefix = null,
		System.Xml.XmlNamespaceManager? nsmgr = null)
	{
		// When nsmgr is null, DefaultNamespaceManager builds a manager that is used only for
		// reading r. Each branch still receives the caller's nsmgr unchanged, possibly null,
		// together with the resolved prefix. With no arguments, the prefix is "ns" throughout. An
		// unknown r throws JsonException rather than an XML exception, and the message reads r
		// again with the same fallback manager.
		return xmlElement.GetStringFromElement("r", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns")) switch
		{
			  "Actors/Applications/ClientApplications/TorrinixApplication" => Actors.Applications.ClientApplications.Edges.TorrinixApplicationXmlSerializer.GetTorrinixApplicationFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Actors/CSIP/Utility" => Actors.CSIP.Edges.UtilityXmlSerializer.GetUtilityFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Actors/Devices/TorrinixApplication" => Actors.Devices.Edges.TorrinixApplicationXmlSerializer.GetTorrinixApplicationFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Actors/Devices/CSIPAggregator" => Actors.Devices.Edges.CSIPAggregatorXmlSerializer.GetCSIPAggregatorFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Actors/Devices/SelmelixDevice" => Actors.Devices.Edges.SelmelixDeviceXmlSerializer.GetSelmelixDeviceFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Actors/Devices/SelmelixGroup" => Actors.Devices.Edges.SelmelixGroupXmlSerializer.GetSelmelixGroupFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Actors/Devices/ServicePrincipal" => Actors.Devices.Edges.ServicePrincipalXmlSerializer.GetServicePrincipalFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Actors/Devices/SigningAuthority" => Actors.Devices.Edges.SigningAuthorityXmlSerializer.GetSigningAuthorityFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Actors/Devices/Site" => Actors.Devices.Edges.SiteXmlSerializer.GetSiteFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Actors/Devices/SupportCompany" => Actors.Devices.Edges.SupportCompanyXmlSerializer.GetSupportCompanyFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Actors/Devices/WeatherStation" => Actors.Devices.Edges.WeatherStationXmlSerializer.GetWeatherStationFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Actors/HesApplications/SelmelixDevice" => Actors.HesApplications.Edges.SelmelixDeviceXmlSerializer.GetSelmelixDeviceFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Actors/HesApplications/HesApplication" => Actors.HesApplications.Edges.HesApplicationXmlSerializer.GetHesApplicationFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Actors/HesApplications/HesApplicationVersionDependant" => Actors.HesApplications.Edges.HesApplicationVersionDependantXmlSerializer.GetHesApplicationVersionDependantFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Actors/SigningAuthorities/Application" => Actors.SigningAuthorities.Edges.ApplicationXmlSerializer.GetApplicationFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Actors/Utilities/Contracts/Site" => Actors.Utilities.Contracts.Edges.SiteXmlSerializer.GetSiteFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Actors/Utilities/Contracts/Utility" => Actors.Utilities.Contracts.Edges.UtilityXmlSerializer.GetUtilityFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Actors/Weather/WeatherStation/WeatherProvider" => Actors.Weather.WeatherStation.Edges.WeatherProviderXmlSerializer.GetWeatherProviderFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Authentication/Certificates/Application" => Authentication.Certificates.Edges.ApplicationXmlSerializer.GetApplicationFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Authentication/Certificates/Device" => Authentication.Certificates.Edges.DeviceXmlSerializer.GetDeviceFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Authentication/Certificates/ServicePrincipal" => Authentication.Certificates.Edges.ServicePrincipalXmlSerializer.GetServicePrincipalFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Authentication/Certificates/SigningAuthority" => Authentication.Certificates.Edges.SigningAuthorityXmlSerializer.GetSigningAuthorityFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Principals/Administrator" => Principals.Edges.AdministratorXmlSerializer.GetAdministratorFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Principals/Contributor" => Principals.Edges.ContributorXmlSerializer.GetContributorFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Principals/Device" => Principals.Edges.DeviceXmlSerializer.GetDeviceFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Principals/Reader" => Principals.Edges.ReaderXmlSerializer.GetReaderFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Principals/ValidUser" => Principals.Edges.ValidUserXmlSerializer.GetValidUserFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, "Principals/ServicePrincipals/Application" => Principals.ServicePrincipals.Edges.ApplicationXmlSerializer.GetApplicationFromElement(xmlElement, defaultPrefix ?? "ns", nsmgr)
			, _ => throw new JsonException($"Invalid virtual discriminator: '{xmlElement.GetStringFromElement("r", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"))}'.")
		};
	}

	/// <summary>
	/// Finds the child named propertyName and passes it to the three-argument GetEdgeInFromElement
	/// as the callback. If no nsmgr is given, one is built from the prefix "ns" and the 2030.5
	/// namespace URI.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static EdgeIn GetEdgeInFromElement(
		this System.Xml.XmlElement xmlElement,
		string propertyName,
		string? defaultPrefix = null,
		System.Xml.XmlNamespaceManager? nsmgr = null)
		=> xmlElement
			.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEdgeInFromElement);

	/// <summary>
	/// Nullable variant through TryGetObjectFromElement, with the same prefix and manager fallbacks
	/// as the non-nullable reader.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static EdgeIn? TryGetEdgeInFromElement(
		this System.Xml.XmlElement xmlElement,
		string propertyName,
		string? defaultPrefix = null,
		System.Xml.XmlNamespaceManager? nsmgr = null)
		=> xmlElement
			.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEdgeInFromElement);

	/// <summary>
	/// Reads the children under propertyName as a list. Each child is dispatched on its own r, so
	/// subtypes may be mixed within one list.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<EdgeIn> GetEdgeInArrayFromElement(
		this System.Xml.XmlElement xmlElement,
		string propertyName,
		string? defaultPrefix = null,
		System.Xml.XmlNamespaceManager? nsmgr = null)
		=> xmlElement
			.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEdgeInFromElement);

	/// <summary>
	/// Nullable counterpart of the array reader, with the same fallbacks and per-item dispatch.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<EdgeIn>? TryGetEdgeInArrayFromElement(
		this System.Xml.XmlElement xmlElement,
		string propertyName,
		string? defaultPrefix = null,
		System.Xml.XmlNamespaceManager? nsmgr = null)
		=> xmlElement
			.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetEdgeInFromElement);
}
