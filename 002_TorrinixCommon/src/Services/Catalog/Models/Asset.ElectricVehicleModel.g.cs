using Torrinix.Graph;
using Torrinix.Text.Json;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Common.Services.Catalog.Models;

public static class ElectricVehicleModelJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ElectricVehicleModel GetElectricVehicleModel(this JsonElement element)
	{
		return new ElectricVehicleModel(element);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ElectricVehicleModel GetElectricVehicleModel(this JsonElement element, string propertyName)
	{
		return element.GetObject(propertyName, static (e) => new ElectricVehicleModel(e));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ElectricVehicleModel? TryGetElectricVehicleModel(this JsonElement element, string propertyName)
	{
		return element.TryGetObject(propertyName, static (e) => new ElectricVehicleModel(e));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ElectricVehicleModel> GetElectricVehicleModelArray(this JsonElement element)
	{
		return element.GetObjectArray(static (e) => new ElectricVehicleModel(e));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ElectricVehicleModel> GetElectricVehicleModelArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray(propertyName, static (e) => new ElectricVehicleModel(e));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ElectricVehicleModel> TryGetElectricVehicleModelArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray(propertyName, static (e) => new ElectricVehicleModel(e));
	}
}

public static class ElectricVehicleModelXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ElectricVehicleModel GetElectricVehicleModelFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return new ElectricVehicleModel(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ElectricVehicleModel GetElectricVehicleModelFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleModelFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ElectricVehicleModel? TryGetElectricVehicleModelFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleModelFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ElectricVehicleModel> GetElectricVehicleModelArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleModelFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ElectricVehicleModel>? TryGetElectricVehicleModelArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleModelFromElement);
	}
}

[XmlType("ElectricVehicleModel", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ElectricVehicleModel : IGraphSerializable, IXmlSerialize, IJsonSerialize, IElectricVehicleModel
{
	[JsonPropertyName("acChargerPorts")]
	[XmlElement("acChargerPorts")]
	public string AcChargerPorts
	{
		get;
		init;
	}

	[JsonPropertyName("avgEnergyConsumption")]
	[XmlElement("avgEnergyConsumption")]
	public double AvgEnergyConsumption
	{
		get;
		init;
	}

	[JsonPropertyName("brandName")]
	[XmlElement("brandName")]
	public string BrandName
	{
		get;
		init;
	}

	[JsonPropertyName("dcChargerPorts")]
	[XmlElement("dcChargerPorts")]
	public string DcChargerPorts
	{
		get;
		init;
	}

	[JsonPropertyName("id")]
	[XmlElement("id")]
	public Guid Id
	{
		get;
		init;
	}

	[JsonPropertyName("modelName")]
	[XmlElement("modelName")]
	public string ModelName
	{
		get;
		init;
	}

	[JsonPropertyName("releaseYear")]
	[XmlElement("releaseYear")]
	public int ReleaseYear
	{
		get;
		init;
	}

	[JsonPropertyName("type")]
	[XmlElement("type")]
	public string Type
	{
		get;
		init;
	}

	[JsonPropertyName("usableBatterySize")]
	[XmlElement("usableBatterySize")]
	public double UsableBatterySize
	{
		get;
		init;
	}

	[JsonPropertyName("variant")]
	[XmlElement("variant")]
	public string Variant
	{
		get;
		init;
	}

	[JsonPropertyName("vehicleType")]
	[XmlElement("vehicleType")]
	public string VehicleType
	{
		get;
		init;
	}

	public ElectricVehicleModel(string acChargerPorts, double avgEnergyConsumption, string brandName, string dcChargerPorts, Guid id, string modelName, int releaseYear, string type, double usableBatterySize, string variant, string vehicleType)
	{
		AcChargerPorts = acChargerPorts;
		AvgEnergyConsumption = avgEnergyConsumption;
		BrandName = brandName;
		DcChargerPorts = dcChargerPorts;
		Id = id;
		ModelName = modelName;
		ReleaseYear = releaseYear;
		Type = type;
		UsableBatterySize = usableBatterySize;
		Variant = variant;
		VehicleType = vehicleType;
	}

	internal ElectricVehicleModel(JsonElement json)
	{
		AcChargerPorts = json.GetString("acChargerPorts");
		AvgEnergyConsumption = json.GetDouble("avgEnergyConsumption");
		BrandName = json.GetString("brandName");
		DcChargerPorts = json.GetString("dcChargerPorts");
		Id = json.GetGuid("id");
		ModelName = json.GetString("modelName");
		ReleaseYear = json.GetInt32("releaseYear");
		Type = json.GetString("type");
		UsableBatterySize = json.GetDouble("usableBatterySize");
		Variant = json.GetString("variant");
		VehicleType = json.GetString("vehicleType");
	}

	internal ElectricVehicleModel(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		AcChargerPorts = xmlElement.GetStringFromElement("acChargerPorts", defaultPrefix, nsmgr);
		AvgEnergyConsumption = xmlElement.GetDoubleFromElement("avgEnergyConsumption", defaultPrefix, nsmgr);
		BrandName = xmlElement.GetStringFromElement("brandName", defaultPrefix, nsmgr);
		DcChargerPorts = xmlElement.GetStringFromElement("dcChargerPorts", defaultPrefix, nsmgr);
		Id = xmlElement.GetGuidFromElement("id", defaultPrefix, nsmgr);
		ModelName = xmlElement.GetStringFromElement("modelName", defaultPrefix, nsmgr);
		ReleaseYear = xmlElement.GetInt32FromElement("releaseYear", defaultPrefix, nsmgr);
		Type = xmlElement.GetStringFromElement("type", defaultPrefix, nsmgr);
		UsableBatterySize = xmlElement.GetDoubleFromElement("usableBatterySize", defaultPrefix, nsmgr);
		Variant = xmlElement.GetStringFromElement("variant", defaultPrefix, nsmgr);
		VehicleType = xmlElement.GetStringFromElement("vehicleType", defaultPrefix, nsmgr);
	}

	public void ToJson(Utf8JsonWriter writer)
	{
		writer.WriteString("acChargerPorts", AcChargerPorts);
		writer.WriteDouble("avgEnergyConsumption", AvgEnergyConsumption);
		writer.WriteString("brandName", BrandName);
		writer.WriteString("dcChargerPorts", DcChargerPorts);
		writer.WriteGuid("id", Id);
		writer.WriteString("modelName", ModelName);
		writer.WriteInt32("releaseYear", ReleaseYear);
		writer.WriteString("type", Type);
		writer.WriteDouble("usableBatterySize", UsableBatterySize);
		writer.WriteString("variant", Variant);
		writer.WriteString("vehicleType", VehicleType);
	}

	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "ElectricVehicleModel", "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
		await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
	}

	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		return ValueTask.CompletedTask;
	}

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.WriteStringToElementAsync("acChargerPorts", null, null, AcChargerPorts).ConfigureAwait(continueOnCapturedContext: false);
		await writer.WriteDoubleToElementAsync("avgEnergyConsumption", null, null, AvgEnergyConsumption).ConfigureAwait(continueOnCapturedContext: false);
		await writer.WriteStringToElementAsync("brandName", null, null, BrandName).ConfigureAwait(continueOnCapturedContext: false);
		await writer.WriteStringToElementAsync("dcChargerPorts", null, null, DcChargerPorts).ConfigureAwait(continueOnCapturedContext: false);
		await writer.WriteGuidToElementAsync("id", null, null, Id).ConfigureAwait(continueOnCapturedContext: false);
		await writer.WriteStringToElementAsync("modelName", null, null, ModelName).ConfigureAwait(continueOnCapturedContext: false);
		await writer.WriteInt32ToElementAsync("releaseYear", null, null, ReleaseYear).ConfigureAwait(continueOnCapturedContext: false);
		await writer.WriteStringToElementAsync("type", null, null, Type).ConfigureAwait(continueOnCapturedContext: false);
		await writer.WriteDoubleToElementAsync("usableBatterySize", null, null, UsableBatterySize).ConfigureAwait(continueOnCapturedContext: false);
		await writer.WriteStringToElementAsync("variant", null, null, Variant).ConfigureAwait(continueOnCapturedContext: false);
		await writer.WriteStringToElementAsync("vehicleType", null, null, VehicleType).ConfigureAwait(continueOnCapturedContext: false);
	}
}
