using Torrinix.Actors.Configuration;
using Torrinix.Text.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.SolarPanels;

/// <summary>
/// The namespace and type name here match the element name and namespace that ToXmlAsync writes, so
/// a change to one must be made to the other.
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SolarPanelConfiguration")]
public sealed record SolarPanelConfiguration : ComponentConfiguration, 
    ISolarPanelConfiguration
{
	/// <summary>
	/// Builds an instance from a JSON object. Members the public constructor requires are read with
	/// Get*, and the optional ones are read with TryGet* into nullable properties. Each key matches
	/// the JsonPropertyName on its property, so ToJson output can be read back here.
	/// </summary>
	internal SolarPanelConfiguration(JsonElement json) : base(json)
	{
		AttachedPvs = json.GetUInt32 ("attachedPvs");
		Azimuth = json.GetDecimal ("azimuth_angle");
		Brand = json.TryGetString ("brand");
		CellTemperatureOffset = json.TryGetDouble ("cellTemperatureOffset");
		DcOptimizer = json.TryGetBoolean ("dcOptimizer");
		DERCapability = json.TryGetString ("dERCapability");
		DERDeviceInformation = json.TryGetString ("dERDeviceInformation");
		DERSettings = json.TryGetString ("dERSettings");
		Model = json.TryGetString ("model");
		MountingStandoff = json.TryGetString ("mounting_standoff");
		NumberInParallel = json.GetInt32 ("number_in_parallel");
		NumberInSeries = json.GetInt32 ("number_in_series");
		NumberOfStrings = json.GetInt32 ("numberOfStrings");
		PanelsPerString = json.GetInt32 ("panelsPerString");
		// The array height is an enum, so it is read through its own serializer rather than a
		// plain string or number getter.
		PvArrayHeight = SolarPanelArrayHeightJsonSerializer.TryGetSolarPanelArrayHeight(
			json,
			"pv_array_height");
		Surface = json.TryGetString ("type_of_surface");
		Tilt = json.GetDecimal ("tilt_angle");
		WindAdjustFactor = json.TryGetDouble ("windAdjustFactor");
	}

	/// <summary>
	/// Builds an instance from an XML element. It reads the same names, in the same order and with
	/// the same required and optional split as the JSON constructor.
	/// </summary>
	internal SolarPanelConfiguration(
		XmlElement xmlElement,
		string defaultPrefix,
		XmlNamespaceManager nsmgr)
		: base(xmlElement, defaultPrefix, nsmgr)
	{
		AttachedPvs = xmlElement.GetUInt32FromElement("attachedPvs", defaultPrefix, nsmgr);
		Azimuth = xmlElement.GetDecimalFromElement("azimuth_angle", defaultPrefix, nsmgr);
		Brand = xmlElement.TryGetStringFromElement("brand", defaultPrefix, nsmgr);
		CellTemperatureOffset = xmlElement.TryGetDoubleFromElement(
			"cellTemperatureOffset", 
			defaultPrefix, 
			nsmgr);
		DcOptimizer = xmlElement.TryGetBooleanFromElement("dcOptimizer", defaultPrefix, nsmgr);
		DERCapability = xmlElement.TryGetStringFromElement("dERCapability", defaultPrefix, nsmgr);
		DERDeviceInformation = xmlElement.TryGetStringFromElement("dERDeviceInformation", 
			defaultPrefix, 
			nsmgr);
		DERSettings = xmlElement.TryGetStringFromElement("dERSettings", defaultPrefix, nsmgr);
		Model = xmlElement.TryGetStringFromElement("model", defaultPrefix, nsmgr);
		MountingStandoff = xmlElement.TryGetStringFromElement(
			"mounting_standoff", 
			defaultPrefix, 
			nsmgr);
		NumberInParallel = xmlElement.GetInt32FromElement(
			"number_in_parallel", 
			defaultPrefix, 
			nsmgr);
		NumberInSeries = xmlElement.GetInt32FromElement("number_in_series", defaultPrefix, nsmgr);
		NumberOfStrings = xmlElement.GetInt32FromElement("numberOfStrings", defaultPrefix, nsmgr);
		PanelsPerString = xmlElement.GetInt32FromElement("panelsPerString", defaultPrefix, nsmgr);
		// This lookup passes defaultPrefix as the prefix, as every other element here does.
		PvArrayHeight = SolarPanelArrayHeightXmlSerializer.TryGetSolarPanelArrayHeightFromElement(
			xmlElement,
			"pv_array_height",
			defaultPrefix,
			nsmgr);
		Surface = xmlElement.TryGetStringFromElement("type_of_surface", defaultPrefix, nsmgr);
		Tilt = xmlElement.GetDecimalFromElement("tilt_angle", defaultPrefix, nsmgr);
		WindAdjustFactor = xmlElement.TryGetDoubleFromElement("windAdjustFactor", defaultPrefix, nsmgr);
	}

	#region Constructor

	/// <param name="attachedPvs">
	/// <para>Number of PVs attached to this PVS.</para>
	/// <para>Units: Not Applicable; Range: 0 to 4,294,967,295. </para>
	/// </param>
	/// <param name="azimuth">
	/// <para>The azimuth of the sun with respect to a reference point.</para>
	/// <para>Units: Angle in degrees; Range: 0.00[u+00B0] to 360.00[u+00B0].</para>
	/// </param>
	/// <param name="brand">
	/// <para>Repeatable element for Brand (manufacturer) names.</para>
	/// <para>Minimum Length = 0; Maximum Length = 32 (recommended.)</para>
	/// </param>
	/// <param name="cellTemperatureOffset">
	/// <para>The cell temperature offset represents the difference between cell temperature and
	/// ambient temperature when the PV module (connected to the device) is exposed to 800 W/m.</para>
	/// <para>Sunspec device data model 153 equivalent(s): Cell_Temp.</para>
	/// <para>Units: Celsius(Default), if REQUIRED, then Fahrenheit or Kelvin as specified
	/// in the given Unit of Measure field.</para>
	/// </param>
	/// <param name="dcOptimizer">
	/// <para>Indicates whether the device is a DC optimizer or grid inverter.</para>
	/// <para>"true" indicates DC optimizer.</para>
	/// <para>"false" indicates grid inverter.</para>
	/// </param>
	/// <param name="dERCapability">
	/// <para>Link to the capability of a device for DER type and settings.</para>
	/// </param>
	/// <param name="dERDeviceInformation">
	/// <para>Link to the Information of a device for DER type and settings.</para>
	/// </param>
	/// <param name="dERSettings">
	/// <para>Link to the der settings available for a device.</para>
	/// </param>
	/// <param name="isInstalled">
	/// <para>Indicates whether the device is installed.</para>
	/// <para>"true" indicates the device is installed.</para>
	/// </param>
	/// <param name="isRemoved">
	/// <para>Indicates whether the device is removed from system.</para>
	/// <para>"true" indicates the device is removed from the system.</para>
	/// </param>
	/// <param name="isSynced">
	/// <para>Indicates whether the device is synced to the platform.</para>
	/// <para>"true" indicates the device is synced.</para>
	/// </param>
	/// <param name="model">
	/// <para>Repeatable element for brand model names.</para>
	/// <para>Minimum Length = 0; Maximum Length = 32 (recommended.)</para>
	/// </param>
	/// <param name="mountingStandoff">
	///  <para>Height of PV module from roof.</para>
	/// <para>Sunspec device data model 153 equivalent(s): Module_Standoff.</para>
	/// <para>Units: Not Applicable; Minimum Length = 1; Maximum Length = 16.</para>
	/// </param>
	/// <param name="numberInParallel">
	/// <para>Defines how many modules for each string must be connected in parallel to provide
	/// at least the MPPT current of the inverter.</para>
	/// <para>Units: Not Applicable; Range: 0 to 2,147,483,647 inclusive.</para>
	/// </param>
	/// <param name="numberInSeries">
	/// <para>Defines how many modules for each string must be connected in series to provide at
	/// least the MPPT voltage of the inverter.</para>
	/// <para>Units: Not Applicable; Range: 0 to 2,147,483,647 inclusive.</para>
	/// </param>
	/// <param name="numberOfStrings">
	/// <para>Number of strings in solar panel system.</para>
	/// <para>Units: Not Applicable; Range: 0 to 2,147,483,647 inclusive.</para>
	/// </param>
	/// <param name="panelsPerString">
	/// <para>The number of panels per string.</para>
	/// <para>Units: Not Applicable; Range: 0 to 2,147,483,647 inclusive.</para>
	/// </param>
	/// <param name="pvArrayHeight">
	/// <para>Closeness of Panel to roof.</para>
	/// <para>Sunspec device data model 153 equivalent(s): PV_Array_Height.</para>
	/// <para>Units: Not Applicable; Allowable Values: Flush, Close, Medium, Far.</para>
	/// </param>
	/// <param name="surface">
	/// <para>Placement type of  PV module.</para>
	/// <para>Sunspec device data model 153 equivalent(s): Surface_Direction.</para>
	/// <para>Units: Not Applicable; Minimum Length = 7; Maximum Length = 10 (recommended.)</para>
	/// </param>
	/// <param name="tilt">
	/// <para>The tilt angle of the solar collector.</para>
	/// <para>Units: Angle in degrees; Range: 0.00[u+00B0] to 180.00[u+00B0].</para>
	/// </param>
	public SolarPanelConfiguration(
		uint attachedPvs,
		decimal azimuth,
		Guid id,
		bool isInstalled,
		int numberInParallel,
		int numberInSeries,
		int numberOfStrings,
		int panelsPerString,
		decimal tilt,
		string? brand = null,
		double? cellTemperatureOffset = null,
		bool? dcOptimizer = null,
		string? dERCapability = null,
		string? dERDeviceInformation = null,
		string? dERSettings = null,
		bool? isRemoved = null,
		bool? isSynced = null,
		string? model = null,
		string? mountingStandoff = null,
		SolarPanelArrayHeight? pvArrayHeight = null,
		string? surface = null,
		double? windAdjustFactor = null)
		: base(id, isInstalled, isRemoved, isSynced)
	{
		// Every field is independent, so the order of these assignments carries no meaning.
		AttachedPvs = attachedPvs;
		Azimuth = azimuth;
		Brand = brand;
		CellTemperatureOffset = cellTemperatureOffset;
		DcOptimizer = dcOptimizer;
		DERCapability = dERCapability;
		DERDeviceInformation = dERDeviceInformation;
		DERSettings = dERSettings;
		Model = model;
		MountingStandoff = mountingStandoff;
		NumberInParallel = numberInParallel;
		NumberInSeries = numberInSeries;
		NumberOfStrings = numberOfStrings;
		PanelsPerString = panelsPerString;
		PvArrayHeight = pvArrayHeight;
		Tilt = tilt;
		Surface = surface;
		WindAdjustFactor = windAdjustFactor;
	}

	#endregion
	
	#region Properties

	[XmlElement("attachedPvs")]
    [JsonPropertyName("attachedPvs")]
	public uint AttachedPvs { get; init; }

	[XmlElement("azimuth_angle")]
	[JsonPropertyName("azimuth_angle")]
	public decimal Azimuth { get; init; }

	[XmlElement("brand")]
    [JsonPropertyName("brand")]
	public string? Brand { get; init; }
	
	[XmlElement("cellTemperatureOffset")]
    [JsonPropertyName("cellTemperatureOffset")]
	public double? CellTemperatureOffset { get; init; }

	[XmlElement("dcOptimizer")]
    [JsonPropertyName("dcOptimizer")]
	public bool? DcOptimizer { get; init; }

	[XmlElement("dERCapability")]
    [JsonPropertyName("dERCapability")]
	public string? DERCapability { get; init; }
	
	[XmlElement("dERDeviceInformation")]
    [JsonPropertyName("dERDeviceInformation")]
	public string? DERDeviceInformation { get; init; }
	
	[XmlElement("dERSettings")]
    [JsonPropertyName("dERSettings")]
	public string? DERSettings { get; init; }
	
	[XmlElement("model")]
    [JsonPropertyName("model")]
	public string? Model { get; init; }

	[XmlElement("mounting_standoff")]
    [JsonPropertyName("mounting_standoff")]
	public string? MountingStandoff { get; init; }
	
	[XmlElement("number_in_parallel")]
	[JsonPropertyName("number_in_parallel")]
	public int NumberInParallel { get; init; }
	
	[XmlElement("number_in_series")]
	[JsonPropertyName("number_in_series")]
	public int NumberInSeries { get; init; }

	[XmlElement("numberOfStrings")]
	[JsonPropertyName("numberOfStrings")]
	public int NumberOfStrings { get; init; }
	
	[XmlElement("panelsPerString")]
	[JsonPropertyName("panelsPerString")]
	public int PanelsPerString { get; init; }

	[XmlElement("pv_array_height")]
	[JsonPropertyName("pv_array_height")]
	public SolarPanelArrayHeight? PvArrayHeight { get; init; }

	[XmlElement("tilt_angle")]
	[JsonPropertyName("tilt_angle")]
	public decimal Tilt { get; init; }

	/// <summary>
	/// Type is computed and has no setter, so none of the constructors assign it and every instance
	/// reports PV.
	/// </summary>
	[XmlElement("type")]
	[JsonPropertyName("type")]
	public override ConfigurableComponentType Type => ConfigurableComponentType.PV;

	[XmlElement("type_of_surface")]
    [JsonPropertyName("type_of_surface")]
    public string? Surface { get; init; }
	
	[XmlElement("windAdjustFactor")]
	[JsonPropertyName("windAdjustFactor")]
	public double? WindAdjustFactor { get; init; }

	#endregion
    
	#region IJsonSerialize

	/// <summary>
	/// The base members are written first, so the shared component fields come before the panel
	/// fields in the object. The key names must stay equal to those read by the JSON constructor
	/// for a round trip to work. Non-nullable members are always written, and nullable ones go
	/// through the SafeWrite helpers.
	/// </summary>
	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
		writer.WriteUInt32 ("attachedPvs", AttachedPvs);
		writer.WriteDecimal ("azimuth_angle", Azimuth);
		writer.SafeWriteString ("brand", Brand);
		writer.SafeWriteDouble ("cellTemperatureOffset", CellTemperatureOffset);
		writer.SafeWriteBoolean ("dcOptimizer", DcOptimizer);
		writer.SafeWriteString ("dERCapability", DERCapability);
		writer.SafeWriteString ("dERDeviceInformation", DERDeviceInformation);
		writer.SafeWriteString ("dERSettings", DERSettings);
		writer.SafeWriteString ("model", Model);
		writer.SafeWriteString ("mounting_standoff", MountingStandoff);
		writer.WriteInt32 ("number_in_parallel", NumberInParallel);
		writer.WriteInt32 ("number_in_series", NumberInSeries);
		writer.WriteInt32 ("numberOfStrings", NumberOfStrings);
		writer.WriteInt32 ("panelsPerString", PanelsPerString);
		// The enum is written through a string-enum helper, so the JSON constructor's height
		// reader must accept the same form.
		writer.SafeWriteStringEnum<SolarPanelArrayHeight>("pv_array_height", PvArrayHeight);
		writer.WriteDecimal ("tilt_angle", Tilt);
		writer.SafeWriteString ("type_of_surface", Surface);
		writer.SafeWriteDouble ("windAdjustFactor", WindAdjustFactor);
	}

	#endregion

	#region IXmlSerialize

	/// <inheritdoc />
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// Attributes must be written straight after the start element, before any child element,
		// because XmlWriter does not allow attributes once content has begun. That is why
		// WriteXmlAttributesAsync comes before WriteXmlElementsAsync.
		await writer.WriteStartElementAsync(null, "SolarPanelConfiguration", "urn:ieee:std:2030.5:ns")
			.ConfigureAwait(false);
		await WriteXmlAttributesAsync (writer).ConfigureAwait(false);
		await WriteXmlElementsAsync (writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <inheritdoc />
	public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		// The base elements are written first. The order of the calls below sets the order of
		// child elements in the document.
		await base.WriteXmlElementsAsync (writer)
			.ConfigureAwait(false);
		// A null namespace and prefix let each child element inherit the 2030.5 namespace of the
		// enclosing element.
		await writer.WriteUInt32ToElementAsync ("attachedPvs", null, null, AttachedPvs)
			.ConfigureAwait(false);
		await writer.WriteDecimalToElementAsync ("azimuth_angle", null, null, Azimuth)
			.ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync ("brand", null, null, Brand)
			.ConfigureAwait(false);
		await writer.SafeWriteDoubleToElementAsync ("cellTemperatureOffset", null, null, CellTemperatureOffset)
			.ConfigureAwait(false);
		await writer.SafeWriteBooleanToElementAsync ("dcOptimizer", null, null, DcOptimizer)
			.ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync ("dERCapability", null, null, DERCapability)
			.ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync ("dERDeviceInformation", null, null, DERDeviceInformation)
			.ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync ("dERSettings", null, null, DERSettings)
			.ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync ("model", null, null, Model)
			.ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync ("mounting_standoff", null, null, MountingStandoff)
			.ConfigureAwait(false);
		await writer.WriteInt32ToElementAsync ("number_in_parallel", null, null, NumberInParallel)
			.ConfigureAwait(false);
		await writer.WriteInt32ToElementAsync ("number_in_series", null, null, NumberInSeries)
			.ConfigureAwait(false);
		await writer.WriteInt32ToElementAsync ("numberOfStrings", null, null, NumberOfStrings)
			.ConfigureAwait(false);
		await writer.WriteInt32ToElementAsync ("panelsPerString", null, null, PanelsPerString)
			.ConfigureAwait(false);
		await writer.SafeWriteStringEnumToElementAsync<SolarPanelArrayHeight> (
				"pv_array_height", 
				null, 
				null, 
				PvArrayHeight)
			.ConfigureAwait(false);
		await writer.WriteDecimalToElementAsync ("tilt_angle", null, null, Tilt)
			.ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync ("type_of_surface", null, null, Surface)
			.ConfigureAwait(false);
		await writer.SafeWriteDoubleToElementAsync ("windAdjustFactor", null, null, WindAdjustFactor)
			.ConfigureAwait(false);
	}
	#endregion

	#region ToString

	/// <inheritdoc />
	public override string ToString()
	{
		// This follows the shape of a compiler-generated record string, for example
		// "SolarPanelConfiguration { Id = ..., AttachedPvs = 4, ... }".
		var builder = new StringBuilder();
		builder.Append(nameof(SolarPanelConfiguration));
		builder.Append(" { ");
		// PrintMembers here always returns true, so the space before the closing brace is always
		// added.
		if (PrintMembers (builder))
		{
			builder.Append(' ');
		}
		builder.Append('}');
		return builder.ToString();
	}

	/// <inheritdoc />
	protected override bool PrintMembers(StringBuilder builder)
	{
		// The separator is added only when the base printed at least one member. This keeps a
		// leading ", " out of the output.
		if (base.PrintMembers(builder))
		{
			builder.Append(", ");
		}

		builder.Append(nameof(AttachedPvs));
		builder.Append(" = ");
		builder.Append(AttachedPvs.ToString());
		builder.Append(", ");

		builder.Append(nameof(Azimuth));
		builder.Append(" = ");
		builder.Append(Azimuth.ToString());
		builder.Append(", ");

		builder.Append(nameof(Brand));
		builder.Append(" = ");
		// StringBuilder.Append with a null string appends nothing, so a missing brand shows as
		// "Brand = ".
		builder.Append(Brand);
		builder.Append(", ");

		builder.Append(nameof(CellTemperatureOffset));
		builder.Append(" = ");
		// ToString on an empty Nullable<T> returns an empty string, so a missing value prints as
		// "CellTemperatureOffset = " rather than throwing.
		builder.Append(CellTemperatureOffset.ToString());
		builder.Append(", ");

		builder.Append(nameof(DcOptimizer));
		builder.Append(" = ");
		builder.Append(DcOptimizer.ToString());
		builder.Append(", ");

		builder.Append(nameof(DERCapability));
		builder.Append(" = ");
		builder.Append(DERCapability);
		builder.Append(", ");
		
		builder.Append(nameof(DERDeviceInformation));
		builder.Append(" = ");
		builder.Append(DERDeviceInformation);
		builder.Append(", ");
		
		builder.Append(nameof(DERSettings));
		builder.Append(" = ");
		builder.Append(DERSettings);
		builder.Append(", ");

		builder.Append(nameof(Model));
		builder.Append(" = ");
		builder.Append(Model);
		builder.Append(", ");

		builder.Append(nameof(MountingStandoff));
		builder.Append(" = ");
		builder.Append(MountingStandoff);
		builder.Append(", ");
		
		builder.Append(nameof(NumberInParallel));
		builder.Append(" = ");
		builder.Append(NumberInParallel.ToString());
		builder.Append(", ");

		builder.Append(nameof(NumberInSeries));
		builder.Append(" = ");
		builder.Append(NumberInSeries.ToString());
		builder.Append(", ");

		builder.Append(nameof(NumberOfStrings));
		builder.Append(" = ");
		builder.Append(NumberOfStrings.ToString());
		builder.Append(", ");
		
		builder.Append(nameof(PanelsPerString));
		builder.Append(" = ");
		builder.Append(PanelsPerString.ToString());
		builder.Append(", ");

		builder.Append(nameof(PvArrayHeight));
		builder.Append(" = ");
		builder.Append(PvArrayHeight.ToString());
		builder.Append(", ");
		
		builder.Append(nameof(Tilt));
		builder.Append(" = ");
		builder.Append(Tilt.ToString());
		builder.Append(", ");

		builder.Append(nameof(Surface));
		builder.Append(" = ");
		builder.Append(Surface);
		builder.Append(", ");

		builder.Append(nameof(WindAdjustFactor));
		builder.Append(" = ");
		builder.Append(WindAdjustFactor.ToString());
		// There is no separator after the last member. ToString supplies the closing space and
		// brace.
		return true;
	}

	#endregion

	#region Copy Constructor

	/// <summary>
	/// Record `with` expressions use this copy constructor. A property added to the record must
	/// also be copied here, or it is lost in every copy.
	/// </summary>
	private SolarPanelConfiguration(SolarPanelConfiguration original)
		: base(original)
	{
		AttachedPvs = original.AttachedPvs;
		Azimuth = original.Azimuth;
		Brand = original.Brand;
		CellTemperatureOffset = original.CellTemperatureOffset;
		DcOptimizer = original.DcOptimizer;
		DERCapability = original.DERCapability;
		DERDeviceInformation = original.DERDeviceInformation;
		DERSettings = original.DERSettings;
		Model = original.Model;
		MountingStandoff = original.MountingStandoff;
		NumberInParallel = original.NumberInParallel;
		NumberInSeries = original.NumberInSeries;
		NumberOfStrings = original.NumberOfStrings;
		PanelsPerString = original.PanelsPerString;
		PvArrayHeight = original.PvArrayHeight;
		Tilt = original.Tilt;
		Surface = original.Surface;
		WindAdjustFactor = original.WindAdjustFactor;
	}
	#endregion

	#region Equality

	/// <inheritdoc />
	public override int GetHashCode()
	{
		// Each step multiplies by -1521134295 and adds the next member's hash, relying on
		// unchecked integer wraparound. Null members add 0. The members combined here must be
		// exactly those compared in Equals, so that equal instances hash equally.
		var hash = base.GetHashCode();
		hash = hash * -1521134295 + AttachedPvs.GetHashCode();
		hash = hash * -1521134295 + Azimuth.GetHashCode();
		// String hashes are randomized per process in .NET, so this value must not be stored or
		// compared across runs.
		hash = hash * -1521134295 + (Brand?.GetHashCode() ?? 0);
		hash = hash * -1521134295 + (CellTemperatureOffset?.GetHashCode() ?? 0);
		hash = hash * -1521134295 + (DcOptimizer?.GetHashCode() ?? 0);
		hash = hash * -1521134295 + (DERCapability?.GetHashCode() ?? 0);
		hash = hash * -1521134295 + (DERDeviceInformation?.GetHashCode() ?? 0);
		hash = hash * -1521134295 + (DERSettings?.GetHashCode() ?? 0);
		hash = hash * -1521134295 + (Model?.GetHashCode() ?? 0);
		hash = hash * -1521134295 + (MountingStandoff?.GetHashCode() ?? 0);
		hash = hash * -1521134295 + NumberInParallel.GetHashCode();
		hash = hash * -1521134295 + NumberInSeries.GetHashCode();
		hash = hash * -1521134295 + NumberOfStrings.GetHashCode();
		hash = hash * -1521134295 + PanelsPerString.GetHashCode();
		hash = hash * -1521134295 + (PvArrayHeight?.GetHashCode() ?? 0);
		hash = hash * -1521134295 + Tilt.GetHashCode();
		hash = hash * -1521134295 + (Surface?.GetHashCode() ?? 0);
		hash = hash * -1521134295 + (WindAdjustFactor?.GetHashCode() ?? 0);
		return hash;
	}

	/// <inheritdoc />
	public bool Equals(SolarPanelConfiguration? other)
	{
		// An instance compared with itself returns at once without checking any member.
		if (ReferenceEquals(this, other))
		{
			return true;
		}

		// Decimal comparison is by numeric value, so 30.0m and 30.00m for Tilt are equal and hash
		// the same. String members compare ordinally and case-sensitively. With double?, two nulls
		// are equal, but a NaN offset or wind factor is never equal to itself, so an instance
		// holding NaN does not equal its own copy.
		return base.Equals(other)
		    && AttachedPvs == other.AttachedPvs
		    && Azimuth == other.Azimuth
		    && Brand == other.Brand
		    && CellTemperatureOffset == other.CellTemperatureOffset
		    && DcOptimizer == other.DcOptimizer
		    && DERCapability == other.DERCapability
		    && DERDeviceInformation == other.DERDeviceInformation
		    && DERSettings == other.DERSettings
		    && Model == other.Model
		    && MountingStandoff == other.MountingStandoff
		    && NumberInParallel == other.NumberInParallel
		    && NumberInSeries == other.NumberInSeries
		    && NumberOfStrings == other.NumberOfStrings
		    && PanelsPerString == other.PanelsPerString
		    && PvArrayHeight == other.PvArrayHeight
		    && Tilt == other.Tilt
		    && Surface == other.Surface
		    && WindAdjustFactor == other.WindAdjustFactor;
	}
	#endregion
}
