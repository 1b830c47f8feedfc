/*
 * Declares the read-only contract for a surface record holding an albedo value, an index and a
 * kind, plus JsonElement extension methods that build the concrete SolarPanelSurfaceTypeModel from
 * JSON. Every extension ends in the record's internal JsonElement constructor. The property-name
 * and array variants hand the single-element method to shared Torrinix.Text.Json helpers as the
 * converter.
 */
namespace Torrinix.Common.Services.Catalog.Models;

using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

/// <summary>PV panel surface description.</summary>
[XmlType(TypeName = "SolarPanelSurfaceTypeModel", Namespace="urn:ieee:std:2030.5:ns")]
public interface ISolarPanelSurfaceTypeModel : IGraphSerializable, IXmlSerialize, IJsonSerialize
{
	/// <summary>PV panel surface description.</summary>
	/// <remarks>Units = per Unit</remarks>
	[JsonPropertyName("albedoValue")]
	[XmlElement("albedoValue")]
	double AlbedoValue { get; }
	/// <summary>Identifies the surface type</summary>
	[JsonPropertyName("index")]
	[XmlElement("index")]
	string Index { get; }
	/// <summary>Named surface type</summary>
	[JsonPropertyName("kind")]
	[XmlElement("kind")]
	string Kind { get; }
}

/// <summary>PV panel surface description.</summary>
public static class SolarPanelSurfaceTypeModelJsonSerializer
{
	/// <summary>
	/// Root converter: reads the current element as one object through the record's internal
	/// constructor, and the other five methods pass this method as their delegate.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SolarPanelSurfaceTypeModel GetSolarPanelSurfaceTypeModel(this JsonElement element) => new SolarPanelSurfaceTypeModel(element);

	/// <summary>
	/// Looks up propertyName on element and converts its value with the root converter through
	/// GetObject; the Try form below does the same lookup through TryGetObject.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SolarPanelSurfaceTypeModel GetSolarPanelSurfaceTypeModel(this JsonElement element, string propertyName) =>
		element.GetObject(propertyName, GetSolarPanelSurfaceTypeModel);
		
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SolarPanelSurfaceTypeModel TryGetSolarPanelSurfaceTypeModel(this JsonElement element, string propertyName) =>
		element.TryGetObject(propertyName, GetSolarPanelSurfaceTypeModel);

	/// <summary>
	/// Without a property name, element itself is treated as the array, and each entry is mapped
	/// through the root converter.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SolarPanelSurfaceTypeModel> GetSolarPanelSurfaceTypeModelArray(this JsonElement element) =>
		element.GetObjectArray(GetSolarPanelSurfaceTypeModel);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SolarPanelSurfaceTypeModel> GetSolarPanelSurfaceTypeModelArray(this JsonElement element, string propertyName) =>
		element.GetObjectArray(propertyName, GetSolarPanelSurfaceTypeModel);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SolarPanelSurfaceTypeModel> TryGetSolarPanelSurfaceTypeModelArray(this JsonElement element, string propertyName) =>
		element.TryGetObjectArray(propertyName, GetSolarPanelSurfaceTypeModel);
}
