using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.SolarPanels;


/// <summary>
/// DER capability is defined by a Site Administrator . Most of these elements have ramp rate controls.  Such settings
/// would be configured by the DER manufacturer through adjustable firmware parameters.This function set also exposes
/// aggregator values of all DERProgram controls through DefaultDERControl link.
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "DERCapability")]
public sealed record DERCapability : IDERCapability, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
	/// <param name="modesSupported"> For this function set, only transmission is defined. This field is a bit map of Common:DERControlTypeModesType. </param>
	/// <param name="rtgAbnormalCategory"> A bit mapping defining an abnormal operating performance categorization as defined in Table 15 of IEEE 1547-2018.  There is no default. Note that the category ratings are used in conjunction with the "must-trip" and "must-observe" settings in the abnormal operating reactions as defined in section 4.1.2 of IEEE 1547-2018.  Examples of interconnection equipment available to support the requirement for coherent behavior with the disturbance ride-through requirements also include modest energy storage, variable renewable sources, and controllable loads. </param>
	/// <param name="rtgMaxA"> Maximum RMS AC current (A) for combined generation and storage operation.  This would be the real-time max. </param>
	/// <param name="rtgMaxAh"> Maximum rated energy storage capacity. </param>
	/// <param name="rtgMaxChargeRateVA"> The maximum rated apparent power for storage charging operations (i.e. reactive power absorption plus active power charging), analogously defined as specified in 4.3.11. </param>
	/// <param name="rtgMaxChargeRateW"> Default is defined by Site Administrator. </param>
	/// <param name="rtgMaxDischargeRateVA"> The maximum rated apparent power for storage discharging operations (i.e. reactive power injection plus active power discharging), analogously defined as specified in 4.3.11. </param>
	/// <param name="rtgMaxDischargeRateW"> Maximum active power for discharging operation. Default is defined by Site Administrator. </param>
	/// <param name="rtgMaxV"> Maximum voltage at measurement point as defined by DERUnitRef. The value is in units as defined in Int16 instance of PowerOfTenMultiplierType. </param>
	/// <param name="rtgMaxVA"> Maximum rated apparent power for combined generation and storage operations. </param>
	/// <param name="rtgMaxVar"> Maximum reactive power in inject direction (at unity power factor). This limit pertains to combined generation and storage operation.  If simultaneous charge and discharge are not supported, this limit also applies to separate generation and storage operations. </param>
	/// <param name="rtgMaxVarNeg"> Maximum reactive power in absorb direction (at unity power factor). This limit pertains to combined generation and storage operation.  If simultaneous charge and discharge are not supported, this limit also applies to separate generation and storage operations.) </param>
	/// <param name="rtgMaxW"> Maximum active power for combined generation and storage operations.  This is the maximum rated capacity of the device as defined by the manufacturer. </param>
	/// <param name="rtgMaxWh"> Maximum rated energy capacity at the current baseline environment (e.g. Max energy capacity at 25C cell temperature). </param>
	/// <param name="rtgMinPFOverExcited"> Smallest sub-unity power factor (abs value) in over-excited operating quadrants when injecting reactive power. </param>
	/// <param name="rtgMinPFUnderExcited"> Smallest sub-unity power factor (abs value) in under-excited operating quadrants when absorbing reactive power. </param>
	/// <param name="rtgMinV"> Minimum voltage at measurement point as defined by DERUnitRef. The value is in units as defined in Int16 instance of PowerOfTenMultiplierType. </param>
	/// <param name="rtgNormalCategory"> A bit mapping defining a normal operating performance categorization as defined in Table 13 of IEEE 1547-2018.  There is no default. Note that the category ratings are used in conjunction with the "mayenter" "must-trip" and "must-observe" settings in the permanent power control operating reactions as defined in section 4.1.1.  Note that while the IEEE 1547-2018 categories define coordinated reactive power control capabilities, these are interconnection device capabilities which may be collocated with voltage support capabilities. </param>
	/// <param name="rtgOverExcitedPF"> Minimum power factor (per Table 85, conditions of Table 87 Section 4.3.11.1.2 – effectivePowerFactor) in over-excited operating quadrants when injecting reactive power. </param>
	/// <param name="rtgOverExcitedW"> Maximum active power in over-excited operating quadrants when injecting reactive power. </param>
	/// <param name="rtgReactiveSusceptance"> Reactive susceptance that remains connected to the Area EPS in the cease to energize and trip state. </param>
	/// <param name="rtgUnderExcitedPF"> Minimum power factor (per Table 85, conditions of Table 87 Section 4.3.11.1.2 – effectivePowerFactor) in under-excited operating quadrants when absorbing reactive power. </param>
	/// <param name="rtgUnderExcitedW"> Maximum active power in under-excited operating quadrants when absorbing reactive power.  Default is defined by Site Administrator. </param>
	/// <param name="rtgVNom"> Nominal voltage at measurement point as defined by DERUnitRef. The value is in units as defined in Int16 instance of PowerOfTenMultiplierType. </param>
	public DERCapability(
		string? modesSupported = null,
		ushort? rtgAbnormalCategory = null,
		double? rtgMaxA = null,
		double? rtgMaxAh = null,
		double? rtgMaxChargeRateVA = null,
		double? rtgMaxChargeRateW = null,
		double? rtgMaxDischargeRateVA = null,
		double? rtgMaxDischargeRateW = null,
		double? rtgMaxV = null,
		double? rtgMaxVA = null,
		double? rtgMaxVar = null,
		double? rtgMaxVarNeg = null,
		double? rtgMaxW = null,
		double? rtgMaxWh = null,
		double? rtgMinPFOverExcited = null,
		double? rtgMinPFUnderExcited = null,
		double? rtgMinV = null,
		ushort? rtgNormalCategory = null,
		double? rtgOverExcitedPF = null,
		double? rtgOverExcitedW = null,
		double? rtgReactiveSusceptance = null,
		double? rtgUnderExcitedPF = null,
		double? rtgUnderExcitedW = null,
		double? rtgVNom = null
	)
	{
		// Every parameter defaults to null, so new DERCapability() gives a record with no ratings.
		// Both deserializing constructors depend on this, passing null for any field missing from
		// the input.
		ModesSupported = modesSupported;
		RtgAbnormalCategory = rtgAbnormalCategory;
		RtgMaxA = rtgMaxA;
		RtgMaxAh = rtgMaxAh;
		RtgMaxChargeRateVA = rtgMaxChargeRateVA;
		RtgMaxChargeRateW = rtgMaxChargeRateW;
		RtgMaxDischargeRateVA = rtgMaxDischargeRateVA;
		RtgMaxDischargeRateW = rtgMaxDischargeRateW;
		RtgMaxV = rtgMaxV;
		RtgMaxVA = rtgMaxVA;
		RtgMaxVar = rtgMaxVar;
		RtgMaxVarNeg = rtgMaxVarNeg;
		RtgMaxW = rtgMaxW;
		RtgMaxWh = rtgMaxWh;
		RtgMinPFOverExcited = rtgMinPFOverExcited;
		RtgMinPFUnderExcited = rtgMinPFUnderExcited;
		RtgMinV = rtgMinV;
		RtgNormalCategory = rtgNormalCategory;
		RtgOverExcitedPF = rtgOverExcitedPF;
		RtgOverExcitedW = rtgOverExcitedW;
		RtgReactiveSusceptance = rtgReactiveSusceptance;
		RtgUnderExcitedPF = rtgUnderExcitedPF;
		RtgUnderExcitedW = rtgUnderExcitedW;
		RtgVNom = rtgVNom;
	}

	/// <summary>
	/// The XmlElement and JsonPropertyName names must stay the same as the literal strings used in
	/// the hand-written readers and writers below. Those strings are not derived from these
	/// attributes.
	/// </summary>
	[XmlElement("modesSupported"), JsonPropertyName("modesSupported")]
	public string? ModesSupported { get; init; }

	/// <summary>
	/// This is a bit mapping carried as an unsigned 16-bit value, so a JSON or XML value above
	/// 65535 cannot be represented in this type.
	/// </summary>
	[XmlElement("rtgAbnormalCategory"), JsonPropertyName("rtgAbnormalCategory")]
	public ushort? RtgAbnormalCategory { get; init; }

	[XmlElement("rtgMaxA"), JsonPropertyName("rtgMaxA")]
	public double? RtgMaxA { get; init; }

	[XmlElement("rtgMaxAh"), JsonPropertyName("rtgMaxAh")]
	public double? RtgMaxAh { get; init; }

	[XmlElement("rtgMaxChargeRateVA"), JsonPropertyName("rtgMaxChargeRateVA")]
	public double? RtgMaxChargeRateVA { get; init; }

	[XmlElement("rtgMaxChargeRateW"), JsonPropertyName("rtgMaxChargeRateW")]
	public double? RtgMaxChargeRateW { get; init; }

	[XmlElement("rtgMaxDischargeRateVA"), JsonPropertyName("rtgMaxDischargeRateVA")]
	public double? RtgMaxDischargeRateVA { get; init; }

	[XmlElement("rtgMaxDischargeRateW"), JsonPropertyName("rtgMaxDischargeRateW")]
	public double? RtgMaxDischargeRateW { get; init; }

	/// <summary>
	/// RtgMaxV, RtgMinV and RtgVNom hold the raw numeric value, so any power-of-ten scaling is not
	/// applied in this record.
	/// </summary>
	[XmlElement("rtgMaxV"), JsonPropertyName("rtgMaxV")]
	public double? RtgMaxV { get; init; }

	[XmlElement("rtgMaxVA"), JsonPropertyName("rtgMaxVA")]
	public double? RtgMaxVA { get; init; }

	[XmlElement("rtgMaxVar"), JsonPropertyName("rtgMaxVar")]
	public double? RtgMaxVar { get; init; }

	[XmlElement("rtgMaxVarNeg"), JsonPropertyName("rtgMaxVarNeg")]
	public double? RtgMaxVarNeg { get; init; }

	[XmlElement("rtgMaxW"), JsonPropertyName("rtgMaxW")]
	public double? RtgMaxW { get; init; }

	[XmlElement("rtgMaxWh"), JsonPropertyName("rtgMaxWh")]
	public double? RtgMaxWh { get; init; }

	[XmlElement("rtgMinPFOverExcited"), JsonPropertyName("rtgMinPFOverExcited")]
	public double? RtgMinPFOverExcited { get; init; }

	[XmlElement("rtgMinPFUnderExcited"), JsonPropertyName("rtgMinPFUnderExcited")]
	public double? RtgMinPFUnderExcited { get; init; }

	[XmlElement("rtgMinV"), JsonPropertyName("rtgMinV")]
	public double? RtgMinV { get; init; }

	[XmlElement("rtgNormalCategory"), JsonPropertyName("rtgNormalCategory")]
	public ushort? RtgNormalCategory { get; init; }

	/// <summary>
	/// The power-factor ratings are stored as plain doubles, and this record enforces no range on
	/// them.
	/// </summary>
	[XmlElement("rtgOverExcitedPF"), JsonPropertyName("rtgOverExcitedPF")]
	public double? RtgOverExcitedPF { get; init; }

	[XmlElement("rtgOverExcitedW"), JsonPropertyName("rtgOverExcitedW")]
	public double? RtgOverExcitedW { get; init; }

	[XmlElement("rtgReactiveSusceptance"), JsonPropertyName("rtgReactiveSusceptance")]
	public double? RtgReactiveSusceptance { get; init; }

	[XmlElement("rtgUnderExcitedPF"), JsonPropertyName("rtgUnderExcitedPF")]
	public double? RtgUnderExcitedPF { get; init; }

	[XmlElement("rtgUnderExcitedW"), JsonPropertyName("rtgUnderExcitedW")]
	public double? RtgUnderExcitedW { get; init; }

	[XmlElement("rtgVNom"), JsonPropertyName("rtgVNom")]
	public double? RtgVNom { get; init; }

    #region JSON Deserialization
	/// <summary>
	/// Builds the record from a JSON object by property name. Property names must match the
	/// JsonPropertyName attributes exactly, since the writer below uses the same strings. A
	/// property that is absent leaves its value null.
	/// </summary>
	internal DERCapability( JsonElement json ) : this(
		modesSupported: json.TryGetString( "modesSupported" ),
		rtgAbnormalCategory: json.TryGetUInt16( "rtgAbnormalCategory" ),
		rtgMaxA: json.TryGetDouble( "rtgMaxA" ),
		rtgMaxAh: json.TryGetDouble( "rtgMaxAh" ),
		rtgMaxChargeRateVA: json.TryGetDouble( "rtgMaxChargeRateVA" ),
		rtgMaxChargeRateW: json.TryGetDouble( "rtgMaxChargeRateW" ),
		rtgMaxDischargeRateVA: json.TryGetDouble( "rtgMaxDischargeRateVA" ),
		rtgMaxDischargeRateW: json.TryGetDouble( "rtgMaxDischargeRateW" ),
		rtgMaxV: json.TryGetDouble( "rtgMaxV" ),
		rtgMaxVA: json.TryGetDouble( "rtgMaxVA" ),
		rtgMaxVar: json.TryGetDouble( "rtgMaxVar" ),
		rtgMaxVarNeg: json.TryGetDouble( "rtgMaxVarNeg" ),
		rtgMaxW: json.TryGetDouble( "rtgMaxW" ),
		rtgMaxWh: json.TryGetDouble( "rtgMaxWh" ),
		rtgMinPFOverExcited: json.TryGetDouble( "rtgMinPFOverExcited" ),
		rtgMinPFUnderExcited: json.TryGetDouble( "rtgMinPFUnderExcited" ),
		rtgMinV: json.TryGetDouble( "rtgMinV" ),
		rtgNormalCategory: json.TryGetUInt16( "rtgNormalCategory" ),
		rtgOverExcitedPF: json.TryGetDouble( "rtgOverExcitedPF" ),
		rtgOverExcitedW: json.TryGetDouble( "rtgOverExcitedW" ),
		rtgReactiveSusceptance: json.TryGetDouble( "rtgReactiveSusceptance" ),
		rtgUnderExcitedPF: json.TryGetDouble( "rtgUnderExcitedPF" ),
		rtgUnderExcitedW: json.TryGetDouble( "rtgUnderExcitedW" ),
		rtgVNom: json.TryGetDouble( "rtgVNom" )
	)
	{

	}

	#endregion

	#region XmlSerializer Deserialization

	/// <summary>
	/// Builds the record from an XML element that is already parsed. The namespace manager and
	/// defaultPrefix must already map a prefix to the 2030.5 namespace, because every field is
	/// looked up as a qualified child element name.
	/// </summary>
	internal DERCapability( System.Xml.XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) : this(
		modesSupported: xmlElement.TryGetStringFromElement( "modesSupported", defaultPrefix, nsmgr ),
		rtgAbnormalCategory: xmlElement.TryGetUInt16FromElement( "rtgAbnormalCategory", defaultPrefix, nsmgr ),
		rtgMaxA: xmlElement.TryGetDoubleFromElement( "rtgMaxA", defaultPrefix, nsmgr ),
		rtgMaxAh: xmlElement.TryGetDoubleFromElement( "rtgMaxAh", defaultPrefix, nsmgr ),
		rtgMaxChargeRateVA: xmlElement.TryGetDoubleFromElement( "rtgMaxChargeRateVA", defaultPrefix, nsmgr ),
		rtgMaxChargeRateW: xmlElement.TryGetDoubleFromElement( "rtgMaxChargeRateW", defaultPrefix, nsmgr ),
		rtgMaxDischargeRateVA: xmlElement.TryGetDoubleFromElement( "rtgMaxDischargeRateVA", defaultPrefix, nsmgr ),
		rtgMaxDischargeRateW: xmlElement.TryGetDoubleFromElement( "rtgMaxDischargeRateW", defaultPrefix, nsmgr ),
		rtgMaxV: xmlElement.TryGetDoubleFromElement( "rtgMaxV", defaultPrefix, nsmgr ),
		rtgMaxVA: xmlElement.TryGetDoubleFromElement( "rtgMaxVA", defaultPrefix, nsmgr ),
		rtgMaxVar: xmlElement.TryGetDoubleFromElement( "rtgMaxVar", defaultPrefix, nsmgr ),
		rtgMaxVarNeg: xmlElement.TryGetDoubleFromElement( "rtgMaxVarNeg", defaultPrefix, nsmgr ),
		rtgMaxW: xmlElement.TryGetDoubleFromElement( "rtgMaxW", defaultPrefix, nsmgr ),
		rtgMaxWh: xmlElement.TryGetDoubleFromElement( "rtgMaxWh", defaultPrefix, nsmgr ),
		rtgMinPFOverExcited: xmlElement.TryGetDoubleFromElement( "rtgMinPFOverExcited", defaultPrefix, nsmgr ),
		rtgMinPFUnderExcited: xmlElement.TryGetDoubleFromElement( "rtgMinPFUnderExcited", defaultPrefix, nsmgr ),
		rtgMinV: xmlElement.TryGetDoubleFromElement( "rtgMinV", defaultPrefix, nsmgr ),
		rtgNormalCategory: xmlElement.TryGetUInt16FromElement( "rtgNormalCategory", defaultPrefix, nsmgr ),
		rtgOverExcitedPF: xmlElement.TryGetDoubleFromElement( "rtgOverExcitedPF", defaultPrefix, nsmgr ),
		rtgOverExcitedW: xmlElement.TryGetDoubleFromElement( "rtgOverExcitedW", defaultPrefix, nsmgr ),
		rtgReactiveSusceptance: xmlElement.TryGetDoubleFromElement( "rtgReactiveSusceptance", defaultPrefix, nsmgr ),
		rtgUnderExcitedPF: xmlElement.TryGetDoubleFromElement( "rtgUnderExcitedPF", defaultPrefix, nsmgr ),
		rtgUnderExcitedW: xmlElement.TryGetDoubleFromElement( "rtgUnderExcitedW", defaultPrefix, nsmgr ),
		rtgVNom: xmlElement.TryGetDoubleFromElement( "rtgVNom", defaultPrefix, nsmgr )
	)
	{

	}
	#endregion

	#region IJsonSerialize Implementation

	/// <summary>
	/// Writes only the properties, one after another, into an object the caller has already opened.
	/// The caller must write the surrounding StartObject and EndObject, unlike ToXmlAsync, which
	/// opens and closes its own element.
	/// </summary>
	public void ToJson( Utf8JsonWriter writer )
	{
		// The SafeWrite helpers take nullable values, so each call here passes the property as it
		// is, null or not.
		writer.SafeWriteString( "modesSupported", ModesSupported );
		writer.SafeWriteUInt16( "rtgAbnormalCategory", RtgAbnormalCategory );
		writer.SafeWriteDouble( "rtgMaxA", RtgMaxA );
		writer.SafeWriteDouble( "rtgMaxAh", RtgMaxAh );
		writer.SafeWriteDouble( "rtgMaxChargeRateVA", RtgMaxChargeRateVA );
		writer.SafeWriteDouble( "rtgMaxChargeRateW", RtgMaxChargeRateW );
		writer.SafeWriteDouble( "rtgMaxDischargeRateVA", RtgMaxDischargeRateVA );
		writer.SafeWriteDouble( "rtgMaxDischargeRateW", RtgMaxDischargeRateW );
		writer.SafeWriteDouble( "rtgMaxV", RtgMaxV );
		writer.SafeWriteDouble( "rtgMaxVA", RtgMaxVA );
		writer.SafeWriteDouble( "rtgMaxVar", RtgMaxVar );
		writer.SafeWriteDouble( "rtgMaxVarNeg", RtgMaxVarNeg );
		writer.SafeWriteDouble( "rtgMaxW", RtgMaxW );
		writer.SafeWriteDouble( "rtgMaxWh", RtgMaxWh );
		writer.SafeWriteDouble( "rtgMinPFOverExcited", RtgMinPFOverExcited );
		writer.SafeWriteDouble( "rtgMinPFUnderExcited", RtgMinPFUnderExcited );
		writer.SafeWriteDouble( "rtgMinV", RtgMinV );
		writer.SafeWriteUInt16( "rtgNormalCategory", RtgNormalCategory );
		writer.SafeWriteDouble( "rtgOverExcitedPF", RtgOverExcitedPF );
		writer.SafeWriteDouble( "rtgOverExcitedW", RtgOverExcitedW );
		writer.SafeWriteDouble( "rtgReactiveSusceptance", RtgReactiveSusceptance );
		writer.SafeWriteDouble( "rtgUnderExcitedPF", RtgUnderExcitedPF );
		writer.SafeWriteDouble( "rtgUnderExcitedW", RtgUnderExcitedW );
		writer.SafeWriteDouble( "rtgVNom", RtgVNom );
	}

	#endregion

	#region IXmlSerialize Implementation

	/// <summary>
	/// Writes this DERCapability instance to XML using XmlWriter API.
	/// </summary>
	public async ValueTask ToXmlAsync( XmlWriter writer )
	{
		// Writes the element in the IEEE 2030.5 namespace with no prefix, matching the XmlType
		// namespace on the record. Readers that look up elements by that namespace will not match
		// if the URI or element name changes in one place only.
		await writer.WriteStartElementAsync( null, "DERCapability", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );

		// Attributes must be written before any child element. Once an XmlWriter has written an
		// element's content it can no longer add attributes to that element, so the two calls
		// cannot swap.
		await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
		await WriteXmlElementsAsync( writer ).ConfigureAwait( false );

		await writer.WriteEndElementAsync().ConfigureAwait( false );
	}

	/// <summary>
	/// Part of the IXmlSerialize contract, so callers can write the attributes and elements of this
	/// record inside an element they open themselves.
	/// </summary>
	public ValueTask WriteXmlAttributesAsync( XmlWriter writer )
	{
		// This type has no attributes, only elements
		return ValueTask.CompletedTask;
	}

	/// <summary>
	/// Children are written in a fixed order that matches the order of the constructor parameters
	/// and the JSON writer. Schema-validating XML readers expect elements in sequence order, so
	/// keep this order when adding or moving a field.
	/// </summary>
	public async ValueTask WriteXmlElementsAsync( XmlWriter writer )
	{
		// Null namespace and prefix arguments let each child inherit the namespace of the
		// enclosing DERCapability element rather than declaring one of its own.
		await writer.SafeWriteStringToElementAsync( "modesSupported", null, null, ModesSupported ).ConfigureAwait( false );
		await writer.SafeWriteUInt16ToElementAsync( "rtgAbnormalCategory", null, null, RtgAbnormalCategory ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgMaxA", null, null, RtgMaxA ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgMaxAh", null, null, RtgMaxAh ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgMaxChargeRateVA", null, null, RtgMaxChargeRateVA ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgMaxChargeRateW", null, null, RtgMaxChargeRateW ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgMaxDischargeRateVA", null, null, RtgMaxDischargeRateVA ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgMaxDischargeRateW", null, null, RtgMaxDischargeRateW ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgMaxV", null, null, RtgMaxV ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgMaxVA", null, null, RtgMaxVA ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgMaxVar", null, null, RtgMaxVar ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgMaxVarNeg", null, null, RtgMaxVarNeg ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgMaxW", null, null, RtgMaxW ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgMaxWh", null, null, RtgMaxWh ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgMinPFOverExcited", null, null, RtgMinPFOverExcited ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgMinPFUnderExcited", null, null, RtgMinPFUnderExcited ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgMinV", null, null, RtgMinV ).ConfigureAwait( false );
		await writer.SafeWriteUInt16ToElementAsync( "rtgNormalCategory", null, null, RtgNormalCategory ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgOverExcitedPF", null, null, RtgOverExcitedPF ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgOverExcitedW", null, null, RtgOverExcitedW ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgReactiveSusceptance", null, null, RtgReactiveSusceptance ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgUnderExcitedPF", null, null, RtgUnderExcitedPF ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgUnderExcitedW", null, null, RtgUnderExcitedW ).ConfigureAwait( false );
		await writer.SafeWriteDoubleToElementAsync( "rtgVNom", null, null, RtgVNom ).ConfigureAwait( false );
	}

	#endregion

}
