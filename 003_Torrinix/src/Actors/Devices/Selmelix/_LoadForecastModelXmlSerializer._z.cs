/*
 * Reads LoadForecastModel objects from XML through extension methods that resolve a default prefix
 * of "ns" and a namespace manager for urn:ieee:std:2030.5:ns. They then build the model with its
 * XmlElement constructor, or hand that reader to a shared single, optional or array helper.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
namespace Torrinix.Actors.Devices.Selmelix;
public static class LoadForecastModelXmlSerializer
{
	/// <summary>
	/// This is the base reader, and the four other methods pass this method group to their helper
	/// as the converter.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static LoadForecastModel GetLoadForecastModelFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
		new LoadForecastModel(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Defaults are resolved here, before the helper locates the named child, and are passed to the
	/// helper alongside the converter.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static LoadForecastModel GetLoadForecastModelFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
		xmlElement.GetObjectFromElement<LoadForecastModel>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLoadForecastModelFromElement);

	/// <summary>
	/// Calls TryGetObjectFromElement in place of GetObjectFromElement; the arguments are otherwise
	/// identical to the method above.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static LoadForecastModel TryGetLoadForecastModelFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) =>
		xmlElement.TryGetObjectFromElement<LoadForecastModel>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLoadForecastModelFromElement);

	/// <summary>
	/// The Get and TryGet array variants differ only in which helper they call, and the rules for
	/// looking up the property live in those helpers.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<LoadForecastModel> GetLoadForecastModelArrayFromElement(
		this XmlElement xmlElement,
		string propertyName,
		string defaultPrefix = null,
		XmlNamespaceManager nsmgr = null) =>
		xmlElement.GetObjectArrayFromElement<LoadForecastModel>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLoadForecastModelFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<LoadForecastModel> TryGetLoadForecastModelArrayFromElement(
		this XmlElement xmlElement,
		string propertyName,
		string defaultPrefix = null,
		XmlNamespaceManager nsmgr = null) =>
		xmlElement.TryGetObjectArrayFromElement<LoadForecastModel>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLoadForecastModelFromElement);
}
