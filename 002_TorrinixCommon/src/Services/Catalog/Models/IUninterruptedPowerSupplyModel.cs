/*
 * Declares the read-only contract for a manufacturer model record with a brand name, an integer id
 * and a model name, plus two sets of extension methods that build the concrete
 * UninterruptedPowerSupplyModel from either a JsonElement or an XmlElement. In both sets, one
 * single-element method calls the record's internal constructor. Every property-name and array
 * variant passes that method as the converter to a shared helper. The XML set also fills in
 * namespace defaults on each call, so callers can omit the prefix and namespace manager when the
 * document uses the record's own namespace.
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

/// <summary>Manufacturer Model information.</summary>
[XmlType(TypeName = "UninterruptedPowerSupplyModel", Namespace="urn:ieee:std:2030.5:ns")]
public interface IUninterruptedPowerSupplyModel : IGraphSerializable, IXmlSerialize, IJsonSerialize
{
	/// <summary>Manufacturer name.</summary>
	[JsonPropertyName("brandName")]
	[XmlElement("brandName")]
	string BrandName { get; }
	/// <summary>Manufacturer's model ID.</summary>
	[JsonPropertyName("id")]
	[XmlElement("id")]
	int Id { get; }
	/// <summary>Manufacturer's friendly model name.</summary>
	[JsonPropertyName("modelName")]
	[XmlElement("modelName")]
	string ModelName { get; }
}

/// <summary>Manufacturer Model information.</summary>
public static class UninterruptedPowerSupplyModelJsonSerializer
{
	/// <summary>
	/// Root JSON converter: constructs the record from the element's own properties, and the five
	/// methods below reuse it as their delegate.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UninterruptedPowerSupplyModel GetUninterruptedPowerSupplyModel(this JsonElement element) => new UninterruptedPowerSupplyModel(element);

	/// <summary>
	/// Reads the named property and converts it with the root converter through GetObject; the Try
	/// form differs only in calling TryGetObject.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UninterruptedPowerSupplyModel GetUninterruptedPowerSupplyModel(this JsonElement element, string propertyName) =>
		element.GetObject(propertyName, GetUninterruptedPowerSupplyModel);
		
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UninterruptedPowerSupplyModel TryGetUninterruptedPowerSupplyModel(this JsonElement element, string propertyName) =>
		element.TryGetObject(propertyName, GetUninterruptedPowerSupplyModel);

	/// <summary>
	/// Without a property name, element is taken to be the array itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UninterruptedPowerSupplyModel> GetUninterruptedPowerSupplyModelArray(this JsonElement element) =>
		element.GetObjectArray(GetUninterruptedPowerSupplyModel);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UninterruptedPowerSupplyModel> GetUninterruptedPowerSupplyModelArray(this JsonElement element, string propertyName) =>
		element.GetObjectArray(propertyName, GetUninterruptedPowerSupplyModel);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UninterruptedPowerSupplyModel> TryGetUninterruptedPowerSupplyModelArray(this JsonElement element, string propertyName) =>
		element.TryGetObjectArray(propertyName, GetUninterruptedPowerSupplyModel);
}

/// <summary>Manufacturer Model information.</summary>
public static class UninterruptedPowerSupplyModelXmlSerializer
{
	/// <summary>
	/// A null defaultPrefix becomes "ns", and a null nsmgr becomes a manager built by
	/// DefaultNamespaceManager from "ns" and the record's namespace URI, so the constructor's
	/// prefixed lookups resolve against that namespace unless the caller overrides both.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UninterruptedPowerSupplyModel GetUninterruptedPowerSupplyModelFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		new UninterruptedPowerSupplyModel(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Applies the same defaults as above, then hands the named child element, the resolved prefix
	/// and the manager to GetObjectFromElement, with the root XML converter as the callback.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UninterruptedPowerSupplyModel GetUninterruptedPowerSupplyModelFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUninterruptedPowerSupplyModelFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UninterruptedPowerSupplyModel TryGetUninterruptedPowerSupplyModelFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUninterruptedPowerSupplyModelFromElement);

	/// <summary>
	/// The array forms use the same defaults. They exist only with a property name and go through
	/// GetObjectArrayFromElement or, for the Try form, TryGetObjectArrayFromElement.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UninterruptedPowerSupplyModel> GetUninterruptedPowerSupplyModelArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUninterruptedPowerSupplyModelFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<UninterruptedPowerSupplyModel> TryGetUninterruptedPowerSupplyModelArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUninterruptedPowerSupplyModelFromElement);

}
