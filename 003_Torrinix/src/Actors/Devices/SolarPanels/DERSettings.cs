using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.SolarPanels;

/// <summary>
/// Details distributed energy resource settings.
/// </summary>
/// <remarks>
/// If the element <c>deviceCategory</c> in a DERCapability Resource  is not of type
/// Target, then no DERSettings function is to be implemented on the EndDevice.
/// 
/// The element <c>modesEnabled</c> indicates which, of all possible control modes that
/// could theoretically be used, are allowed to be used.
///
/// Multiple modes can be enabled simultaneously; and every control mode that
/// is supported on the device may be enabled. At least one mode must be enabled.
///
/// If more than one mode is enabled, each mode will have a priority for selecting
/// the mode(s) of operation for the DER. The overarching rule will be that active
/// power limiting functions and cease-to-energize function are higher priority than all
/// other functions (and also must coordinate with any regulatory constraints). Active
/// power limiting is mutually exclusive: if L2 and L3 are enabled simultaneously, then
/// L2 and L3 will be broken up into multiple control periods, each will receive one
/// control period, depending on the needs of other proportionally limiting active
/// power functions.The energy storage mode. and the safe operating areaand active
/// power limiting modes, are mutually exclusive: if either is in use, no other functions
/// may be used, including each other (since the rules for one may conflict with the
/// rules for the other). The priorities of the EV mode are yet undefined.
///
/// Prioritization and mode implementation can also be reviewed in the Des-
/// ERControl Resource.
///
/// If a constant does not apply (as determined by <c>maxChargeRateW</c>), do not send
/// the element, or set its value to null.
///
/// Either the interface for DERSettings is used to set values on a server, or
/// the DERSettings are sent from a server in a Subscription.
/// </remarks>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "DERSettings")]
public sealed record DERSettings : IDERSettings, IGraphSerializable, IXmlSerialize, IJsonSerialize
{ // Constructor for initialization
    /// <summary>
    /// The parameter order follows the property order. Callers passing arguments by position depend
    /// on it, so inserting a new parameter anywhere but the end breaks them silently when the types
    /// happen to match.
    /// </summary>
    public DERSettings(
        string? modesEnabled = null,
        uint? setESDelay = null,
        ushort? setESHighFreq = null,
        short? setESHighVolt = null,
        ushort? setESLowFreq = null,
        short? setESLowVolt = null,
        uint? setESRampTms = null,
        uint? setESRandomDelay = null,
        ushort? setGradW = null,
        double? setMaxA = null,
        double? setMaxAh = null,
        double? setMaxChargeRateVA = null,
        double? setMaxChargeRateW = null,
        double? setMaxDischargeRateVA = null,
        double? setMaxDischargeRateW = null,
        double? setMaxV = null,
        double? setMaxVA = null,
        double? setMaxVar = null,
        double? setMaxVarNeg = null,
        double? setMaxW = null,
        double? setMaxWh = null,
        double? setMinPFOverExcited = null,
        double? setMinPFUnderExcited = null,
        double? setMinV = null,
        ushort? setSoftGradW = null,
        double? setVNom = null,
        double? setVRef = null,
        double? setVRefOfs = null,
        long? updatedTime = null
    )
    {
        // Every argument defaults to null, and all properties are nullable. A null means the
        // setting is absent, in line with the rule that a constant that does not apply is not sent
        // or is set to null.
        ModesEnabled = modesEnabled;
        SetESDelay = setESDelay;
        SetESHighFreq = setESHighFreq;
        SetESHighVolt = setESHighVolt;
        SetESLowFreq = setESLowFreq;
        SetESLowVolt = setESLowVolt;
        SetESRampTms = setESRampTms;
        SetESRandomDelay = setESRandomDelay;
        SetGradW = setGradW;
        SetMaxA = setMaxA;
        SetMaxAh = setMaxAh;
        SetMaxChargeRateVA = setMaxChargeRateVA;
        SetMaxChargeRateW = setMaxChargeRateW;
        SetMaxDischargeRateVA = setMaxDischargeRateVA;
        SetMaxDischargeRateW = setMaxDischargeRateW;
        SetMaxV = setMaxV;
        SetMaxVA = setMaxVA;
        SetMaxVar = setMaxVar;
        SetMaxVarNeg = setMaxVarNeg;
        SetMaxW = setMaxW;
        SetMaxWh = setMaxWh;
        SetMinPFOverExcited = setMinPFOverExcited;
        SetMinPFUnderExcited = setMinPFUnderExcited;
        SetMinV = setMinV;
        SetSoftGradW = setSoftGradW;
        SetVNom = setVNom;
        SetVRef = setVRef;
        SetVRefOfs = setVRefOfs;
        UpdatedTime = updatedTime;
    }

        #region Properties

    /// <summary>
    /// mUInt8
    /// </summary>
    [JsonPropertyName("modesEnabled")]
    [XmlElement("modesEnabled")]
    public string? ModesEnabled { get; init; }

    /// <summary>
    /// Time delay in (in 100ms) for the scheduled connection of an inverter after all
    /// conditions to operate have been met. Time required for the scheduled disconnect of
    /// an inverter to leave the grid after a cease-to-energize order is given.
    /// Default = 300 (30 seconds)
    /// </summary>
    [JsonPropertyName("setESDelay")]
    [XmlElement("setESDelay")]
    public uint? SetESDelay { get; init; }

    /// <summary>
    /// mUInt16
    /// Force cease-to-energize if the AC frequency is higher than this point for more
    /// than <c>setESHighFreqTmS</c>.
    /// Type: dDecimal Frequency - Unit of Hz with resolution of 0.001
    /// </summary>
    [JsonPropertyName("setESHighFreq")]
    [XmlElement("setESHighFreq")]
    public ushort? SetESHighFreq { get; init; }

    /// <summary>
    /// mInt16
    /// Force cease-to-energize if the AC voltage is higher than this point for more than
    /// <c>setESHighVoltTm</c>.
    /// Type: mPU; Unit of Percent of V. For example, value of 10 = 0.001pu
    /// </summary>
    [JsonPropertyName("setESHighVolt")]
    [XmlElement("setESHighVolt")]
    public short? SetESHighVolt { get; init; }

    /// <summary>
    /// mUInt16
    /// Force cease-to-energize if the AC frequency is lower than this point for more
    /// than <c>setESLowFreqTmS</c>.
    /// Type: dDecimal Frequency - Unit of Hz with resolution of 0.001
    /// </summary>
    [JsonPropertyName("setESLowFreq")]
    [XmlElement("setESLowFreq")]
    public ushort? SetESLowFreq { get; init; }

    /// <summary>
    /// mInt16
    /// Force cease-to-energize if the AC voltage is lower than this point for more than
    /// <c>setESLowVoltTm</c>.
    /// Type: mPU; Unit of Percent of V. For example, value of 10 = 0.001pu
    /// </summary>
    [JsonPropertyName("setESLowVolt")]
    [XmlElement("setESLowVolt")]
    public short? SetESLowVolt { get; init; }

    /// <summary>
    /// mInt16
    /// Ramp rate used for going back to normal operation after a cease-to-energize order
    /// (in s)Default = 0 (30 seconds)
    /// </summary>
    [JsonPropertyName("setESRampTms")]
    [XmlElement("setESRampTms")]
    public uint? SetESRampTms { get; init; }

    /// <summary>
    /// Random delay added for EMSI ride-through and cease-to-energize  (0-300)
    /// </summary>
    [JsonPropertyName("setESRandomDelay")]
    [XmlElement("setESRandomDelay")]
    public uint? SetESRandomDelay { get; init; }

    /// <summary>
    /// mUInt16
    /// Default = 0 (150ms)
    /// </summary>
    [JsonPropertyName("setGradW")]
    [XmlElement("setGradW")]
    public ushort? SetGradW { get; init; }

    /// <summary>
    /// mUInt16
    /// Type: dDecimal; Unit of A. Resolution of units set by currentMultiplier.
    /// Maximum continuous AC current capability at the output of the inverter
    /// </summary>
    [JsonPropertyName("setMaxA")]
    [XmlElement("setMaxA")]
    public double? SetMaxA { get; init; }

    /// <summary>
    /// mUInt16
    /// Type: dDecimal; Unit of Ah.Resolution of units set by whMultiplier.
    /// The maximum capacity of the DER to store energy.
    /// </summary>
    [JsonPropertyName("setMaxAh")]
    [XmlElement("setMaxAh")]
    public double? SetMaxAh { get; init; }

    /// <summary>
    /// mInt16
    /// Maximum VA output used for charging the inverter while in charging mode. Must be
    /// equal to or smaller than <c>setMaxVA</c>.
    /// Type: dDecimal; Unit of VA. Resolution of units set by powerMultiplier.
    /// </summary>
    [JsonPropertyName("setMaxChargeRateVA")]
    [XmlElement("setMaxChargeRateVA")]
    public double? SetMaxChargeRateVA { get; init; }

    /// <summary>
    /// Maximum Watt output used for charging the inverter while in charging mode.
    /// Must be equal to or smaller than <c>setMaxW</c>.
    /// Type: dDecimal; Unit of W.Resolution of units set by powerMultiplier.
    /// </summary>
    [JsonPropertyName("setMaxChargeRateW")]
    [XmlElement("setMaxChargeRateW")]
    public double? SetMaxChargeRateW { get; init; }

    /// <summary>
    /// mInt16
    /// Maximum VA output used for discharging the inverter while in discharging mode.
    /// Must be equal to or smaller than  <c>setMaxVA</c>.
    /// Type: dDecimal; Unit of VA.Resolution of units set by powerMultiplier.
    /// </summary>
    [JsonPropertyName("setMaxDischargeRateVA")]
    [XmlElement("setMaxDischargeRateVA")]
    public double? SetMaxDischargeRateVA { get; init; }

    /// <summary>
    /// mInt16
    /// Maximum Watt output used for discharging the inverter while in discharging mode.
    /// Must be equal to or smaller than <c>setMaxW</c>.
    /// Type: dDecimal; Unit of Ah.Resolution of units set by whMultiplier.
    /// </summary>
    [JsonPropertyName("setMaxDischargeRateW")]
    [XmlElement("setMaxDischargeRateW")]
    public double? SetMaxDischargeRateW { get; init; }

    /// <summary>
    /// mUInt16
    /// Max operational voltage defined as, “the rms value of ac voltage at which the
    /// DER equipment is designed to operate continuously. Operation at the maximum
    /// operational voltage must comply with the performance requirements of this
    /// standard.”
    /// Type: mPU.Resolution of 10 = 0.001pu.
    /// </summary>
    /// <remarks>
    /// Typically computed at category implementation.
    /// </remarks>
    [JsonPropertyName("setMaxV")]
    [XmlElement("setMaxV")]
    public double? SetMaxV { get; init; }

    /// <summary>
    /// mUInt16
    /// Type: dDecimal; Unit of VA.Resolution of units set by powerMultiplier.
    ///
    /// The setting for <c>setMaxVA</c> may be set as a subset of the installed capacity.
    /// A common use of this would be the requested dispatchable output (possibly
    /// reserving some for abnormal operating conditions). Note that this value must
    /// in no case exceed the inverter rating.
    /// <para/>
    /// The maximum power is also set locally by the inverter manufacturer,
    /// based upon regulatory criteria.An explicit point at which the inverter stops
    /// exporting additional power (typically chosen as 105% of rated power), is typically
    /// set using the limit active power function (or if not implemented, using the
    /// maximum power). The limit max charge function, if implemented, also is useful
    /// for controlling the maximum instantaneous power value exported to the grid. If the
    /// limit max charge function is not implemented, then careful monitoring of power
    /// and setting <c>setMaxVA</c> (and possibly <c>setMaxW</c>) will provide a similar result.
    /// <para/>
    /// Setting this setting via the utility or aggregator will prevent the maximum
    /// power output (or active power output in some cases) from exceeding this value
    /// (however, other settings, in normal operational mode may allow the power to
    /// exceed this value).
    /// </summary>
    [JsonPropertyName("setMaxVA")]
    [XmlElement("setMaxVA")]
    public double? SetMaxVA { get; init; }

    /// <summary>
    /// mInt16
    /// Maximum Q(VAr) injection to the grid. If an abnormal operating condition mode is
    /// in force then <c>setMaxVar</c> overrides <c>setMaxWVar</c>. Will not be used if <c>setMaxVA</c> or
    /// <c>setMaxW</c> are greater than or equal to the maximum apparent power nameplate.
    /// Type: dDecimal; Unit of VAr. Resolution of units set by powerMultiplier.
    /// </summary>
    /// <remarks>
    /// If the right quadrants are selected, this limits the maximum reactive injection to
    /// the grid.
    /// 
    /// The default is no limit - <c>setMaxVar</c> is not included.
    /// 
    /// When the EndDevice receives a valid <c>setMaxVar</c>, the EndDevice shall,
    /// subject to clause 5.1.1.8.b (with the understanding that the abnormal operating
    /// condition trumps all other control functions until it clears), use <c>setMaxVar</c>
    /// instead of <c>setMaxWVar</c> in determining the maximum reactive power injection to
    /// the grid.
    /// 
    /// Finally, the EndDevice shall use <c>setMaxVar</c> instead of
    /// <c>setMaxVar</c>/apparent power rating.
    ///
    /// The <c>setMaxVar</c> setting only applies to reactive power injection.  So, in part,
    /// for IEEE 1547 compliance, the <c>setMaxVar</c> can never exceed  the <c>setMaxVA</c>
    /// rating of the EndDevice.
    /// </remarks>
    [JsonPropertyName("setMaxVar")]
    [XmlElement("setMaxVar")]
    public double? SetMaxVar { get; init; }

    /// <summary>
    /// mInt16
    /// Maximum reactive power absorption by the device.
    /// Maximum Q(VAr) extraction from the grid. If an abnormal operating condition mode is
    /// in force then <c>setMaxVarNeg</c> overrides <c>setMaxWVar</c> (see Chapter 5, clause 5.1.1.8.b).
    /// Type: dDecimal; Unit of VAr. Resolution of units set by powerMultiplier.
    /// </summary>
    /// <remarks>
    /// If the left quadrants are selected, this limits the maximum reactive absorption from
    /// the grid.
    /// 
    /// The default is no limit - <c>setMaxVarNeg</c> is not included.
    ///
    /// When the EndDevice receives a valid <c>setMaxVarNeg</c>, the EndDevice shall,
    /// subject to clause 5.1.1.8.b (with the understanding that the abnormal operating
    /// condition trumps all other control functions until it clears), use <c>setMaxVarNeg</c>
    /// instead of <c>setMaxWVar</c> in determining the maximum reactive power absorption
    /// from the grid.
    /// 
    /// Finally, the EndDevice shall use maxVarNeg instead of
    /// <c>setMaxVarNeg</c>/apparent power rating.
    /// </remarks>
    [JsonPropertyName("setMaxVarNeg")]
    [XmlElement("setMaxVarNeg")]
    public double? SetMaxVarNeg { get; init; }

    /// <summary>
    /// mUInt16
    /// Type: dDecimal; Unit of W. Resolution of units set by powerMultiplier
    /// The maximum active power output, limiting active power generation to settings
    /// made by the utility or aggregator (however, other settings, in normal operational
    /// mode may allow the power to exceed this value).
    /// </summary>
    /// <remarks>
    /// The setting for <c>setMaxW</c> may be set as a subset of the installed capacity.
    /// A common use of this would be the requested dispatchable output (possibly
    /// reserving some for abnormal operating conditions). Note that this value must
    /// in no case exceed the inverter rating.
    /// <para/>
    /// The maximum power is also set locally by the inverter manufacturer,
    /// based upon regulatory criteria.An explicit point at which the inverter stops
    /// exporting additional power (typically chosen as 105% of rated power), is typically
    /// set using the limit active power function (or if not implemented, using the
    /// maximum power). The limit max charge function, if implemented, also is useful
    /// for controlling the maximum instantaneous power value exported to the grid. If the
    /// limit max charge function is not implemented, then careful monitoring of power
    /// and setting <c>setMaxVA</c> (and possibly <c>setMaxW</c>) will provide a similar result.
    /// <para/>
    /// Setting this setting via the utility or aggregator will prevent the maximum
    /// power output (or active power output in some cases) from exceeding this value
    /// (however, other settings, in normal operational mode may allow the power to
    /// exceed this value).
    /// </remarks>
    [JsonPropertyName("setMaxW")]
    [XmlElement("setMaxW")]
    public double? SetMaxW { get; init; }

    /// <summary>
    /// Type: <c>dDecimal</c>.
    /// Unit of Wh. Resolution of units set by energyMultiplier.
    /// </summary>
    /// <remarks>
    /// The maximum capacity of the DER to store energy.
    /// </remarks>
    [JsonPropertyName("setMaxWh")]
    [XmlElement("setMaxWh")]
    public double? SetMaxWh { get; init; }

    /// <summary>
    /// Type: <c>powerFactorSigned</c>
    /// </summary>
    /// <remarks>
    /// The percent of real power of apparent power in overexcited region (lagging).
    /// </remarks>
    [JsonPropertyName("setMinPFOverExcited")]
    [XmlElement("setMinPFOverExcited")]
    public double? SetMinPFOverExcited { get; init; }

    /// <summary>
    /// Type: <c>powerFactorSigned</c>
    /// </summary>
    /// <remarks>
    /// The percent of real power of apparent power in under region (leading).
    /// </remarks>
    [JsonPropertyName("setMinPFUnderExcited")]
    [XmlElement("setMinPFUnderExcited")]
    public double? SetMinPFUnderExcited { get; init; }

    /// <summary>
    /// Type: mPU - Unit of Percent of V. For example, value of 10 = 0.001pu
    /// </summary>
    /// <remarks>
    /// Min operational voltage defined as, “the rms value of ac voltage at which the DER equipment is
    /// designed to operate continuously. Operation at the minimum operational voltage must comply
    /// with the performance requirements of this standard.”
    /// </remarks>
    [JsonPropertyName("setMinV")]
    [XmlElement("setMinV")]
    public double? SetMinV { get; init; }

    /// <remarks>
    /// Type: mUInt16
    /// Default = 0 (750ms)
    /// </remarks>
    [JsonPropertyName("setSoftGradW")]
    [XmlElement("setSoftGradW")]
    public ushort? SetSoftGradW { get; init; }

    /// <summary>
    /// Default nominal AC voltage level.
    /// 
    /// Typically, a default value will be required as part of category implementation.
    ///
    ///       Type: mPU; Unit of Percent of V. For example, value of 10 = 0.001pu
    /// </summary>
    [JsonPropertyName("setVNom")]
    [XmlElement("setVNom")]
    public double? SetVNom { get; init; }

    /// <summary>
    /// Reference AC voltage level at which the DER is expected to regulate.
    /// 
    /// Type: mPU; Unit of Percent of V.
    /// </summary>
    [JsonPropertyName("setVRef")]
    [XmlElement("setVRef")]
    public double? SetVRef { get; init; }

    /// <summary>
    /// Time used for returning from Scheduled DER disconnection or power generation back to normal
    /// operation. It is the offset used to adjust AC voltage by Volt-Watt and Volt-VAr modes. LRT
    /// (Linear Ramp over Time) only supported.
    /// Type: mPU; Unit of Percent of V.
    /// </summary>
    [JsonPropertyName("setVRefOfs")]
    [XmlElement("setVRefOfs")]
    public double? SetVRefOfs { get; init; }

    #endregion Properties

    /// <summary>
    /// updatedTime sits outside the Properties region but is handled like the other settings. It is
    /// read and written last by both the JSON and the XML paths.
    /// </summary>
    [JsonPropertyName("updatedTime")]
    [XmlElement("updatedTime")]
    public long? UpdatedTime { get; init; }

    /// <summary>
    /// Builds the settings from a JSON object. Each member is read with a TryGet helper whose
    /// numeric width matches the property type. A member that is missing or unreadable leaves that
    /// property null instead of failing the whole object. The property names must match the
    /// JsonPropertyName attributes, or a round trip drops the value.
    /// </summary>
    internal DERSettings(JsonElement json)
    {
        ModesEnabled = json.TryGetString("modesEnabled");
        // setESDelay is counted in 100 ms steps, so the documented default of 300 means 30
        // seconds. It is read as a 32-bit unsigned value to match the uint property.
        SetESDelay = json.TryGetUInt32("setESDelay");
        // Frequency limits are whole numbers of 0.001 Hz, so 60000 means 60 Hz. A ushort caps this
        // at 65535, which is 65.535 Hz.
        SetESHighFreq = json.TryGetUInt16("setESHighFreq");
        // Voltage limits in mPU are signed 16-bit values, where 10 means 0.001 pu. So 1000 means
        // 0.1 pu, and a negative value is readable here.
        SetESHighVolt = json.TryGetInt16("setESHighVolt");
        SetESLowFreq = json.TryGetUInt16("setESLowFreq");
        SetESLowVolt = json.TryGetInt16("setESLowVolt");
        // Read as uint to match the property type. The JSON and XML readers and writers must all
        // use the same width for this setting, or values outside the narrower range will not round
        // trip.
        SetESRampTms = json.TryGetUInt32("setESRampTms");
        SetESRandomDelay = json.TryGetUInt32("setESRandomDelay");
        SetGradW = json.TryGetUInt16("setGradW");
        SetMaxA = json.TryGetDouble("setMaxA");
        SetMaxAh = json.TryGetDouble("setMaxAh");
        SetMaxChargeRateVA = json.TryGetDouble("setMaxChargeRateVA");
        SetMaxChargeRateW = json.TryGetDouble("setMaxChargeRateW");
        SetMaxDischargeRateVA = json.TryGetDouble("setMaxDischargeRateVA");
        SetMaxDischargeRateW = json.TryGetDouble("setMaxDischargeRateW");
        SetMaxV = json.TryGetDouble("setMaxV");
        SetMaxVA = json.TryGetDouble("setMaxVA");
        SetMaxVar = json.TryGetDouble("setMaxVar");
        SetMaxVarNeg = json.TryGetDouble("setMaxVarNeg");
        SetMaxW = json.TryGetDouble("setMaxW");
        SetMaxWh = json.TryGetDouble("setMaxWh");
        SetMinPFOverExcited = json.TryGetDouble("setMinPFOverExcited");
        SetMinPFUnderExcited = json.TryGetDouble("setMinPFUnderExcited");
        SetMinV = json.TryGetDouble("setMinV");
        SetSoftGradW = json.TryGetUInt16("setSoftGradW");
        SetVNom = json.TryGetDouble("setVNom");
        SetVRef = json.TryGetDouble("setVRef");
        SetVRefOfs = json.TryGetDouble("setVRefOfs");
        // updatedTime is kept as a raw 64-bit integer. Nothing here converts it to or from a date.
        UpdatedTime = json.TryGetInt64("updatedTime");
    }

    /// <summary>
    /// Builds the settings from an XML element. Each child is looked up by its local name under
    /// defaultPrefix through nsmgr, so nsmgr must map that prefix to the namespace the document
    /// actually uses. If it does not, every lookup misses and all properties stay null.
    /// </summary>
    internal DERSettings(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // modesEnabled is kept as text exactly as received. It is not parsed into mode flags here,
        // so checking which modes are enabled is left to the caller.
        ModesEnabled = xmlElement.TryGetStringFromElement("modesEnabled", defaultPrefix, nsmgr);
        SetESDelay = xmlElement.TryGetUInt32FromElement("setESDelay", defaultPrefix, nsmgr);
        SetESHighFreq = xmlElement.TryGetUInt16FromElement("setESHighFreq", defaultPrefix, nsmgr);
        SetESHighVolt = xmlElement.TryGetInt16FromElement("setESHighVolt", defaultPrefix, nsmgr);
        SetESLowFreq = xmlElement.TryGetUInt16FromElement("setESLowFreq", defaultPrefix, nsmgr);
        SetESLowVolt = xmlElement.TryGetInt16FromElement("setESLowVolt", defaultPrefix, nsmgr);
        SetESRampTms = xmlElement.TryGetUInt32FromElement("setESRampTms", defaultPrefix, nsmgr);
        SetESRandomDelay = xmlElement.TryGetUInt32FromElement("setESRandomDelay", defaultPrefix, nsmgr);
        SetGradW = xmlElement.TryGetUInt16FromElement("setGradW", defaultPrefix, nsmgr);
        SetMaxA = xmlElement.TryGetDoubleFromElement("setMaxA", defaultPrefix, nsmgr);
        SetMaxAh = xmlElement.TryGetDoubleFromElement("setMaxAh", defaultPrefix, nsmgr);
        SetMaxChargeRateVA = xmlElement.TryGetDoubleFromElement("setMaxChargeRateVA", defaultPrefix, nsmgr);
        SetMaxChargeRateW = xmlElement.TryGetDoubleFromElement("setMaxChargeRateW", defaultPrefix, nsmgr);
        SetMaxDischargeRateVA = xmlElement.TryGetDoubleFromElement("setMaxDischargeRateVA", defaultPrefix, nsmgr);
        SetMaxDischargeRateW = xmlElement.TryGetDoubleFromElement("setMaxDischargeRateW", defaultPrefix, nsmgr);
        SetMaxV = xmlElement.TryGetDoubleFromElement("setMaxV", defaultPrefix, nsmgr);
        SetMaxVA = xmlElement.TryGetDoubleFromElement("setMaxVA", defaultPrefix, nsmgr);
        SetMaxVar = xmlElement.TryGetDoubleFromElement("setMaxVar", defaultPrefix, nsmgr);
        SetMaxVarNeg = xmlElement.TryGetDoubleFromElement("setMaxVarNeg", defaultPrefix, nsmgr);
        SetMaxW = xmlElement.TryGetDoubleFromElement("setMaxW", defaultPrefix, nsmgr);
        SetMaxWh = xmlElement.TryGetDoubleFromElement("setMaxWh", defaultPrefix, nsmgr);
        SetMinPFOverExcited = xmlElement.TryGetDoubleFromElement("setMinPFOverExcited", defaultPrefix, nsmgr);
        SetMinPFUnderExcited = xmlElement.TryGetDoubleFromElement("setMinPFUnderExcited", defaultPrefix, nsmgr);
        SetMinV = xmlElement.TryGetDoubleFromElement("setMinV", defaultPrefix, nsmgr);
        SetSoftGradW = xmlElement.TryGetUInt16FromElement("setSoftGradW", defaultPrefix, nsmgr);
        SetVNom = xmlElement.TryGetDoubleFromElement("setVNom", defaultPrefix, nsmgr);
        SetVRef = xmlElement.TryGetDoubleFromElement("setVRef", defaultPrefix, nsmgr);
        SetVRefOfs = xmlElement.TryGetDoubleFromElement("setVRefOfs", defaultPrefix, nsmgr);
        UpdatedTime = xmlElement.TryGetInt64FromElement("updatedTime", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes the properties into the JSON object that is currently open. It never opens or closes
    /// an object itself, so the caller must call WriteStartObject before this and WriteEndObject
    /// after it. Each nullable value is passed to its SafeWrite helper, which decides how a missing
    /// value is handled.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteString("modesEnabled", ModesEnabled);
        writer.SafeWriteUInt32("setESDelay", SetESDelay);
        writer.SafeWriteUInt16("setESHighFreq", SetESHighFreq);
        writer.SafeWriteInt16("setESHighVolt", SetESHighVolt);
        writer.SafeWriteUInt16("setESLowFreq", SetESLowFreq);
        writer.SafeWriteInt16("setESLowVolt", SetESLowVolt);
        writer.SafeWriteUInt32("setESRampTms", SetESRampTms);
        writer.SafeWriteUInt32("setESRandomDelay", SetESRandomDelay);
        writer.SafeWriteUInt16("setGradW", SetGradW);
        writer.SafeWriteDouble("setMaxA", SetMaxA);
        writer.SafeWriteDouble("setMaxAh", SetMaxAh);
        writer.SafeWriteDouble("setMaxChargeRateVA", SetMaxChargeRateVA);
        writer.SafeWriteDouble("setMaxChargeRateW", SetMaxChargeRateW);
        writer.SafeWriteDouble("setMaxDischargeRateVA", SetMaxDischargeRateVA);
        writer.SafeWriteDouble("setMaxDischargeRateW", SetMaxDischargeRateW);
        writer.SafeWriteDouble("setMaxV", SetMaxV);
        writer.SafeWriteDouble("setMaxVA", SetMaxVA);
        writer.SafeWriteDouble("setMaxVar", SetMaxVar);
        writer.SafeWriteDouble("setMaxVarNeg", SetMaxVarNeg);
        writer.SafeWriteDouble("setMaxW", SetMaxW);
        writer.SafeWriteDouble("setMaxWh", SetMaxWh);
        writer.SafeWriteDouble("setMinPFOverExcited", SetMinPFOverExcited);
        writer.SafeWriteDouble("setMinPFUnderExcited", SetMinPFUnderExcited);
        writer.SafeWriteDouble("setMinV", SetMinV);
        writer.SafeWriteUInt16("setSoftGradW", SetSoftGradW);
        writer.SafeWriteDouble("setVNom", SetVNom);
        writer.SafeWriteDouble("setVRef", SetVRef);
        writer.SafeWriteDouble("setVRefOfs", SetVRefOfs);
        writer.SafeWriteInt64("updatedTime", UpdatedTime);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The start element carries the IEEE 2030.5 namespace as its default namespace with no
        // prefix. The child elements written afterwards pass a null prefix and namespace, so they
        // take on this namespace; changing the URI or prefix here changes the namespace of every
        // child too.
        await writer.WriteStartElementAsync(null, "DERSettings", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child element, because an XmlWriter cannot add
        // attributes to an element once its content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// DERSettings writes no attributes, so this completes at once. It still exists so ToXmlAsync
    /// keeps the same attributes-then-elements order as other types that do write attributes.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Writes only the child elements, with no enclosing DERSettings element, so a caller can embed
    /// these settings inside another element. The element order matches the property order, the
    /// JSON order and both constructors; keep all four in step when a setting is added or moved.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteStringToElementAsync("modesEnabled", null, null, ModesEnabled).ConfigureAwait(false);
        await writer.SafeWriteUInt32ToElementAsync("setESDelay", null, null, SetESDelay).ConfigureAwait(false);
        await writer.SafeWriteUInt16ToElementAsync("setESHighFreq", null, null, SetESHighFreq).ConfigureAwait(false);
        await writer.SafeWriteInt16ToElementAsync("setESHighVolt", null, null, SetESHighVolt).ConfigureAwait(false);
        await writer.SafeWriteUInt16ToElementAsync("setESLowFreq", null, null, SetESLowFreq).ConfigureAwait(false);
        await writer.SafeWriteInt16ToElementAsync("setESLowVolt", null, null, SetESLowVolt).ConfigureAwait(false);
        await writer.SafeWriteUInt32ToElementAsync("setESRampTms", null, null, SetESRampTms).ConfigureAwait(false);
        await writer.SafeWriteUInt32ToElementAsync("setESRandomDelay", null, null, SetESRandomDelay).ConfigureAwait(false);
        await writer.SafeWriteUInt16ToElementAsync("setGradW", null, null, SetGradW).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("setMaxA", null, null, SetMaxA).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("setMaxAh", null, null, SetMaxAh).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("setMaxChargeRateVA", null, null, SetMaxChargeRateVA).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("setMaxChargeRateW", null, null, SetMaxChargeRateW).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("setMaxDischargeRateVA", null, null, SetMaxDischargeRateVA).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("setMaxDischargeRateW", null, null, SetMaxDischargeRateW).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("setMaxV", null, null, SetMaxV).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("setMaxVA", null, null, SetMaxVA).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("setMaxVar", null, null, SetMaxVar).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("setMaxVarNeg", null, null, SetMaxVarNeg).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("setMaxW", null, null, SetMaxW).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("setMaxWh", null, null, SetMaxWh).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("setMinPFOverExcited", null, null, SetMinPFOverExcited).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("setMinPFUnderExcited", null, null, SetMinPFUnderExcited).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("setMinV", null, null, SetMinV).ConfigureAwait(false);
        await writer.SafeWriteUInt16ToElementAsync("setSoftGradW", null, null, SetSoftGradW).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("setVNom", null, null, SetVNom).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("setVRef", null, null, SetVRef).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("setVRefOfs", null, null, SetVRefOfs).ConfigureAwait(false);
        await writer.SafeWriteInt64ToElementAsync("updatedTime", null, null, UpdatedTime).ConfigureAwait(false);
    }
}
