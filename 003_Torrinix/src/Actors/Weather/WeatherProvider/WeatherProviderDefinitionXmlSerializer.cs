using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Weather.WeatherProvider;

/// <summary>
/// Reads and converts an xml element to a <see cref="WeatherProviderDefinition" /> object.
/// </summary>
public static class WeatherProviderDefinitionXmlSerializer {
	/// <summary>
	/// Reads and converts an xml element to a <see cref="WeatherProviderDefinition" /> object
	/// </summary>
	/// <param name="xmlElement"></param>
	/// <param name="defaultPrefix">The default namespace prefix to use for the 2030.5 namespace ('urn:ieee:std:2030.5:ns').</param>
	/// <param name="nsmgr">An initialized XmlNamespaceManager. If specified 'defaultPrefix' is not used and the namespace manager is queried to determine prefix.</param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static WeatherProviderDefinition GetWeatherProviderDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Reads and converts an xml element to a <see cref="WeatherProviderDefinition" /> object
	/// </summary>
	/// <param name="xmlElement"></param>
	/// <param name="propertyName"></param>
	/// <param name="defaultPrefix">The default namespace prefix to use for the 2030.5 namespace ('urn:ieee:std:2030.5:ns').</param>
	/// <param name="nsmgr">An initialized XmlNamespaceManager. If specified 'defaultPrefix' is not used and the namespace manager is queried to determine prefix.</param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static WeatherProviderDefinition GetWeatherProviderDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherProviderDefinitionFromElement);

	/// <summary>
	/// If the property to convert does not exist or is null, returns null, otherwise acts as <see cref="GetWeatherProviderDefinitionFromElement(XmlElement,string,string,XmlNamespaceManager)" />.
	/// </summary>
	/// <param name="xmlElement"></param>
	/// <param name="propertyName"></param>
	/// <param name="defaultPrefix">The default namespace prefix to use for the 2030.5 namespace ('urn:ieee:std:2030.5:ns').</param>
	/// <param name="nsmgr">An initialized XmlNamespaceManager. If specified 'defaultPrefix' is not used and the namespace manager is queried to determine prefix.</param>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static WeatherProviderDefinition? TryGetWeatherProviderDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherProviderDefinitionFromElement);

	/// <summary>
	/// Reads and converts an xml element to a <see cref="WeatherProviderDefinition" /> array.
	/// </summary>
	/// <param name="xmlElement"></param>
	/// <param name="propertyName"></param>
	/// <param name="defaultPrefix">The default namespace prefix to use for the 2030.5 namespace ('urn:ieee:std:2030.5:ns').</param>
	/// <param name="nsmgr">An initialized XmlNamespaceManager. If specified 'defaultPrefix' is not used and the namespace manager is queried to determine prefix.</param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<WeatherProviderDefinition> GetWeatherProviderDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherProviderDefinitionFromElement);

	/// <summary>
	/// If the property to convert does not exist or is null, returns null, otherwise acts as <see cref="GetWeatherProviderDefinitionArrayFromElement(XmlElement,string,string,XmlNamespaceManager)" />.
	/// </summary>
	/// <param name="xmlElement"></param>
	/// <param name="propertyName"></param>
	/// <param name="defaultPrefix">The default namespace prefix to use for the 2030.5 namespace ('urn:ieee:std:2030.5:ns').</param>
	/// <param name="nsmgr">An initialized XmlNamespaceManager. If specified 'defaultPrefix' is not used and the namespace manager is queried to determine prefix.</param>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<WeatherProviderDefinition>? TryGetWeatherProviderDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherProviderDefinitionFromElement);
}
