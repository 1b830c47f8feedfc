using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Graph;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;
/// <summary>
/// Both the XmlType namespace and type name must stay identical to the literals passed to
/// WriteStartElementAsync in ToXmlAsync. Otherwise documents written by this record will not match
/// the type mapping that XmlSerializer-based readers expect.
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixDeviceTelemetryView")]
public sealed partial record SelmelixDeviceTelemetryView : ISelmelixDeviceTelemetryView, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Represents an automatic transfer switch, which enables seamless transition between power sources during outages.
    /// </summary>
    /// <remarks>An automatic transfer switch (ATS) is a critical component in systems requiring uninterrupted power. 
    /// It automatically switches between a primary power source and a backup source in the event of a power failure,  ensuring
    /// continuous operation of connected equipment. This interface provides methods for monitoring and controlling  the ATS, including
    /// checking its status and managing transfer operations.</remarks>
    [JsonPropertyName("automaticTransferSwitch")]
    [XmlElement("automaticTransferSwitch")]
    public Torrinix.Actors.Devices.Selmelix.Components.IAutomaticTransferSwitch? AutomaticTransferSwitch {get;init;}

	/// <summary>
	/// Battery in kW.
	/// </summary>
    [JsonPropertyName("battery")]
    [XmlElement("battery")]
    public double? Battery {get;init;}

    /// <summary>
    /// Represents the operational modes of a battery charging system.
    /// </summary>
    [JsonPropertyName("batteryMode")]
    [XmlElement("batteryMode")]
    public ChargingState? BatteryMode {get;init;}

	/// <summary>
	/// Battery State of Charge in Percentage.
	/// </summary>
    [JsonPropertyName("batterySoc")]
    [XmlElement("batterySoc")]
    public double? BatterySoc {get;init;}

	/// <summary>
	/// Flag to indicate if the system has been commanded to go into any off-grid mode. Please note this command is considered an order to the system and not a request. Please refer to the manual for more details.
	/// </summary>
    [JsonPropertyName("blackoutMode")]
    [XmlElement("blackoutMode")]
    public bool? BlackoutMode {get;init;}

	/// <summary>
	/// Battery is qualified to charge from solar power.
	/// </summary>
    [JsonPropertyName("chargingSun")]
    [XmlElement("chargingSun")]
    public bool? ChargingSun {get;init;}

    /// <summary>
    /// Represents telemetry data for a SELMELIX device, including communication and power metrics of its components.
    /// </summary>
    /// <remarks>The <see cref="ISelmelixTelemetry"/> interface provides access to various components of the
    /// SELMELIX device, such as the Electric Vehicle Supply Equipment (EVSE), photovoltaic (PV) module, battery storage,
    /// and more. It is designed to monitor and manage energy flow and communication within the device, ensuring optimal
    /// performance and diagnostics.</remarks>
    [JsonPropertyName("selmelix")]
    [XmlElement("selmelix")]
    public Torrinix.Actors.Devices.Selmelix.Components.ISelmelixTelemetry Selmelix {get;init;}

	/// <summary>
	/// Deviceid.
	/// <para>Friendly Name: DeviceId</para>
	/// </summary>
    [JsonPropertyName("deviceId")]
    [XmlElement("deviceId")]
    public Guid DeviceId {get;init;}

	/// <summary>
	/// Indicates if the system is commanded to use essPowerReserve.
	/// </summary>
    [JsonPropertyName("essPowerReserve")]
    [XmlElement("essPowerReserve")]
    public double? EssPowerReserve {get;init;}

	/// <summary>
	/// Vehicle Charger AC in kW.
	/// </summary>
    [JsonPropertyName("evAc")]
    [XmlElement("evAc")]
    public double? EvAc {get;init;}

	/// <summary>
	/// Vehicle Charger DC in kW.
	/// </summary>
    [JsonPropertyName("evDc")]
    [XmlElement("evDc")]
    public double? EvDc {get;init;}

	/// <summary>
	/// Quantity of preserved energy reserved for EVDC V2H in kW.
	/// </summary>
    [JsonPropertyName("evDCPowerReserve")]
    [XmlElement("evDCPowerReserve")]
    public double? EvDCPowerReserve {get;init;}

	/// <summary>
	/// Vehicle Charger State of Charge in Percentage.
	/// </summary>
    [JsonPropertyName("evDcSoc")]
    [XmlElement("evDcSoc")]
    public double? EvDcSoc {get;init;}

	/// <summary>
	/// Grid Power in kW.
	/// </summary>
    [JsonPropertyName("grid")]
    [XmlElement("grid")]
    public double? Grid {get;init;}

    /// <summary>
    /// Represents the energy monitoring capabilities of a home energy system.
    /// </summary>
    /// <remarks>The <see cref="IHomeEnergyMonitor"/> interface provides methods to update and retrieve energy
    /// measurements  related to submetering and home metrics. It is designed to facilitate integration with energy management
    /// systems  by exposing a standardized API for energy monitoring and efficiency optimization.</remarks>
    [JsonPropertyName("homeEnergyMonitor")]
    [XmlElement("homeEnergyMonitor")]
    public Torrinix.Actors.Devices.Selmelix.Components.IHomeEnergyMonitor? HomeEnergyMonitor {get;init;}

    /// <summary>
    /// Represents the energy consumption monitoring for a home or building.
    /// </summary>
    /// <remarks>The <see cref="IHomeLoadMonitor"/> interface provides methods to update and retrieve energy
    /// consumption metrics,  including total energy consumption and energy consumption percentage. Implementations of this
    /// interface should  ensure accurate tracking of energy usage for effective monitoring and analysis.</remarks>
    [JsonPropertyName("homeLoadMonitor")]
    [XmlElement("homeLoadMonitor")]
    public Torrinix.Actors.Devices.Selmelix.Components.IHomeLoadMonitor? HomeLoadMonitor {get;init;}

	/// <summary>
	/// Net Zero Power in kW.
	/// </summary>
    [JsonPropertyName("netZero")]
    [XmlElement("netZero")]
    public double? NetZero {get;init;}

	/// <summary>
	/// Resource is transiently experiencing elevated power levels using local energy to bypass over-current protection and provide fast response to grid services.
	/// </summary>
    [JsonPropertyName("powerBoost")]
    [XmlElement("powerBoost")]
    public bool? PowerBoost {get;init;}

	/// <summary>
	/// Inverter AC in kW.
	/// </summary>
    [JsonPropertyName("pv")]
    [XmlElement("pv")]
    public double? Pv {get;init;}

    /// <summary>
    /// Represents the communication state of the PV module, indicating whether it is offline or operational.
    /// </summary>
    [JsonPropertyName("pvState")]
    [XmlElement("pvState")]
    public CommunicationState? PvState {get;init;}

	/// <summary>
	/// Status.
	/// </summary>
    [JsonPropertyName("status")]
    [XmlElement("status")]
    public DeviceStatus Status {get;init;}

	/// <summary>
	/// Flag to indicate if there is active V2H by the V2H system.
	/// </summary>
    [JsonPropertyName("v2h")]
    [XmlElement("v2h")]
    public bool? V2h {get;init;}

    /// <summary>
    /// Only selmelix, deviceId and status are required. Every other reading defaults to null, which
    /// means "not reported" rather than zero. Callers can therefore build a view from a partial
    /// sample without inventing values.
    /// </summary>
    public SelmelixDeviceTelemetryView(Torrinix.Actors.Devices.Selmelix.Components.ISelmelixTelemetry selmelix, Guid deviceId, DeviceStatus status, Torrinix.Actors.Devices.Selmelix.Components.IAutomaticTransferSwitch? automaticTransferSwitch = default, double? battery = default, ChargingState? batteryMode = default, double? batterySoc = default, bool? blackoutMode = default, bool? chargingSun = default, double? essPowerReserve = default, double? evAc = default, double? evDc = default, double? evDCPowerReserve = default, double? evDcSoc = default, double? grid = default, Torrinix.Actors.Devices.Selmelix.Components.IHomeEnergyMonitor? homeEnergyMonitor = default, Torrinix.Actors.Devices.Selmelix.Components.IHomeLoadMonitor? homeLoadMonitor = default, double? netZero = default, bool? powerBoost = default, double? pv = default, CommunicationState? pvState = default, bool? v2h = default)
    {
        this.AutomaticTransferSwitch = automaticTransferSwitch;
        this.Battery = battery;
        this.BatteryMode = batteryMode;
        this.BatterySoc = batterySoc;
        this.BlackoutMode = blackoutMode;
        this.ChargingSun = chargingSun;
        this.Selmelix = selmelix;
        this.DeviceId = deviceId;
        this.EssPowerReserve = essPowerReserve;
        this.EvAc = evAc;
        this.EvDc = evDc;
        this.EvDCPowerReserve = evDCPowerReserve;
        this.EvDcSoc = evDcSoc;
        this.Grid = grid;
        this.HomeEnergyMonitor = homeEnergyMonitor;
        this.HomeLoadMonitor = homeLoadMonitor;
        this.NetZero = netZero;
        this.PowerBoost = powerBoost;
        this.Pv = pv;
        this.PvState = pvState;
        this.Status = status;
        this.V2h = v2h;
    }

    /// <summary>
    /// Mirrors the XML constructor. The three required members use Get helpers, while every other
    /// member uses TryGet helpers and may come back null. When adding a property, use the same
    /// split here, in the XML constructor and in both writers, so a required field is never
    /// silently nullable on one path only.
    /// </summary>
    internal SelmelixDeviceTelemetryView(System.Text.Json.JsonElement json)
    {
        this.AutomaticTransferSwitch = Torrinix.Actors.Devices.Selmelix.Components.AutomaticTransferSwitchJsonSerializer.TryGetAutomaticTransferSwitch(json, "automaticTransferSwitch");
        this.Battery = Torrinix.Text.Json.JsonElementExtensions.TryGetDouble(json, "battery");
        this.BatteryMode = Torrinix.Actors.Devices.Selmelix.Components.ChargingStateJsonSerializer.TryGetChargingState(json, "batteryMode");
        this.BatterySoc = Torrinix.Text.Json.JsonElementExtensions.TryGetDouble(json, "batterySoc");
        this.BlackoutMode = Torrinix.Text.Json.JsonElementExtensions.TryGetBoolean(json, "blackoutMode");
        this.ChargingSun = Torrinix.Text.Json.JsonElementExtensions.TryGetBoolean(json, "chargingSun");
        // Selmelix is read with a Get helper, not TryGet, because the property is non-nullable. It is
        // written with WriteObject rather than SafeWriteObject for the same reason.
        this.Selmelix = Torrinix.Actors.Devices.Selmelix.Components.SelmelixTelemetryJsonSerializer.GetSelmelixTelemetry(json, "selmelix");
        // DeviceId uses GetGuid, so it is treated as always present. It pairs with WriteGuid in
        // ToJson, which writes it unconditionally.
        this.DeviceId = Torrinix.Text.Json.JsonElementExtensions.GetGuid(json, "deviceId");
        this.EssPowerReserve = Torrinix.Text.Json.JsonElementExtensions.TryGetDouble(json, "essPowerReserve");
        this.EvAc = Torrinix.Text.Json.JsonElementExtensions.TryGetDouble(json, "evAc");
        this.EvDc = Torrinix.Text.Json.JsonElementExtensions.TryGetDouble(json, "evDc");
        this.EvDCPowerReserve = Torrinix.Text.Json.JsonElementExtensions.TryGetDouble(json, "evDCPowerReserve");
        this.EvDcSoc = Torrinix.Text.Json.JsonElementExtensions.TryGetDouble(json, "evDcSoc");
        this.Grid = Torrinix.Text.Json.JsonElementExtensions.TryGetDouble(json, "grid");
        this.HomeEnergyMonitor = Torrinix.Actors.Devices.Selmelix.Components.HomeEnergyMonitorJsonSerializer.TryGetHomeEnergyMonitor(json, "homeEnergyMonitor");
        this.HomeLoadMonitor = Torrinix.Actors.Devices.Selmelix.Components.HomeLoadMonitorJsonSerializer.TryGetHomeLoadMonitor(json, "homeLoadMonitor");
        this.NetZero = Torrinix.Text.Json.JsonElementExtensions.TryGetDouble(json, "netZero");
        this.PowerBoost = Torrinix.Text.Json.JsonElementExtensions.TryGetBoolean(json, "powerBoost");
        this.Pv = Torrinix.Text.Json.JsonElementExtensions.TryGetDouble(json, "pv");
        // PvState is written by SafeWriteEnum, not the string-enum helper used for batteryMode and
        // status. The reader on this line has to accept whatever form that writer produces, or a
        // value will not survive a JSON round trip.
        this.PvState = Torrinix.Actors.Devices.Selmelix.Components.CommunicationStateJsonSerializer.TryGetCommunicationState(json, "pvState");
        // Status is required. ToJson writes it as a string enum, so this reader must accept the
        // string form.
        this.Status = Torrinix.Actors.Devices.Selmelix.DeviceStatusJsonSerializer.GetDeviceStatus(json, "status");
        this.V2h = Torrinix.Text.Json.JsonElementExtensions.TryGetBoolean(json, "v2h");
    }

    /// <summary>
    /// Component and enum readers here receive an empty prefix, while the primitive readers receive
    /// defaultPrefix. Keep that split when adding a member of either kind, so lookups for each kind
    /// resolve the same way as their neighbours.
    /// </summary>
    internal SelmelixDeviceTelemetryView(System.Xml.XmlElement xmlElement, string? defaultPrefix, System.Xml.XmlNamespaceManager? nsmgr)
    {
        // An empty prefix is passed here, as for every nested component and enum reader in this
        // constructor.
        this.AutomaticTransferSwitch = Torrinix.Actors.Devices.Selmelix.Components.AutomaticTransferSwitchXmlSerializer.TryGetAutomaticTransferSwitchFromElement(xmlElement, "automaticTransferSwitch", "", nsmgr);
        this.Battery = System.Xml.Serialization.XmlElementExtensions.TryGetDoubleFromElement(xmlElement, "battery", defaultPrefix, nsmgr);
        this.BatteryMode = Torrinix.Actors.Devices.Selmelix.Components.ChargingStateXmlSerializer.TryGetChargingStateFromElement(xmlElement, "batteryMode", "", nsmgr);
        this.BatterySoc = System.Xml.Serialization.XmlElementExtensions.TryGetDoubleFromElement(xmlElement, "batterySoc", defaultPrefix, nsmgr);
        this.BlackoutMode = System.Xml.Serialization.XmlElementExtensions.TryGetBooleanFromElement(xmlElement, "blackoutMode", defaultPrefix, nsmgr);
        this.ChargingSun = System.Xml.Serialization.XmlElementExtensions.TryGetBooleanFromElement(xmlElement, "chargingSun", defaultPrefix, nsmgr);
        // Selmelix is required, so a Get helper is used instead of TryGet, matching
        // WriteObjectToElementAsync in WriteXmlElementsAsync.
        this.Selmelix = Torrinix.Actors.Devices.Selmelix.Components.SelmelixTelemetryXmlSerializer.GetSelmelixTelemetryFromElement(xmlElement, "selmelix", "", nsmgr);
        // DeviceId is read with GetGuidFromElement because it is non-nullable. It pairs with
        // WriteGuidToElementAsync, which always emits it.
        this.DeviceId = System.Xml.Serialization.XmlElementExtensions.GetGuidFromElement(xmlElement, "deviceId", defaultPrefix, nsmgr);
        this.EssPowerReserve = System.Xml.Serialization.XmlElementExtensions.TryGetDoubleFromElement(xmlElement, "essPowerReserve", defaultPrefix, nsmgr);
        this.EvAc = System.Xml.Serialization.XmlElementExtensions.TryGetDoubleFromElement(xmlElement, "evAc", defaultPrefix, nsmgr);
        this.EvDc = System.Xml.Serialization.XmlElementExtensions.TryGetDoubleFromElement(xmlElement, "evDc", defaultPrefix, nsmgr);
        this.EvDCPowerReserve = System.Xml.Serialization.XmlElementExtensions.TryGetDoubleFromElement(xmlElement, "evDCPowerReserve", defaultPrefix, nsmgr);
        this.EvDcSoc = System.Xml.Serialization.XmlElementExtensions.TryGetDoubleFromElement(xmlElement, "evDcSoc", defaultPrefix, nsmgr);
        this.Grid = System.Xml.Serialization.XmlElementExtensions.TryGetDoubleFromElement(xmlElement, "grid", defaultPrefix, nsmgr);
        this.HomeEnergyMonitor = Torrinix.Actors.Devices.Selmelix.Components.HomeEnergyMonitorXmlSerializer.TryGetHomeEnergyMonitorFromElement(xmlElement, "homeEnergyMonitor", "", nsmgr);
        this.HomeLoadMonitor = Torrinix.Actors.Devices.Selmelix.Components.HomeLoadMonitorXmlSerializer.TryGetHomeLoadMonitorFromElement(xmlElement, "homeLoadMonitor", "", nsmgr);
        this.NetZero = System.Xml.Serialization.XmlElementExtensions.TryGetDoubleFromElement(xmlElement, "netZero", defaultPrefix, nsmgr);
        this.PowerBoost = System.Xml.Serialization.XmlElementExtensions.TryGetBooleanFromElement(xmlElement, "powerBoost", defaultPrefix, nsmgr);
        this.Pv = System.Xml.Serialization.XmlElementExtensions.TryGetDoubleFromElement(xmlElement, "pv", defaultPrefix, nsmgr);
        // PvState is written with the non-string enum element helper, unlike batteryMode and
        // status. This reader must accept that same form.
        this.PvState = Torrinix.Actors.Devices.Selmelix.Components.CommunicationStateXmlSerializer.TryGetCommunicationStateFromElement(xmlElement, "pvState", "", nsmgr);
        // Status is required. It is written with the string-enum element helper, so this reader
        // must accept the string form.
        this.Status = Torrinix.Actors.Devices.Selmelix.DeviceStatusXmlSerializer.GetDeviceStatusFromElement(xmlElement, "status", "", nsmgr);
        this.V2h = System.Xml.Serialization.XmlElementExtensions.TryGetBooleanFromElement(xmlElement, "v2h", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the property members into an object that the caller has already opened. Start
    /// and end object calls are not emitted here. Nullable members go through Safe helpers, and the
    /// three required members go through plain Write helpers.
    /// </summary>
    public void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        // Safe helpers are used for every nullable member. The plain helpers on the selmelix,
        // deviceId and status lines match the members that the JSON constructor reads with Get.
        Torrinix.Text.Json.JsonElementExtensions.SafeWriteObject<Torrinix.Actors.Devices.Selmelix.Components.IAutomaticTransferSwitch?>(writer, "automaticTransferSwitch", this.AutomaticTransferSwitch);
        Torrinix.Text.Json.JsonElementExtensions.SafeWriteDouble(writer, "battery", this.Battery);
        // BatteryMode and status are written with the string-enum helper, while pvState uses
        // SafeWriteEnum. Each name's writer must stay paired with the form its reader in the JSON
        // constructor accepts.
        Torrinix.Text.Json.JsonElementExtensions.SafeWriteStringEnum<ChargingState>(writer, "batteryMode", this.BatteryMode);
        Torrinix.Text.Json.JsonElementExtensions.SafeWriteDouble(writer, "batterySoc", this.BatterySoc);
        Torrinix.Text.Json.JsonElementExtensions.SafeWriteBoolean(writer, "blackoutMode", this.BlackoutMode);
        Torrinix.Text.Json.JsonElementExtensions.SafeWriteBoolean(writer, "chargingSun", this.ChargingSun);
        // Selmelix is non-nullable, so the plain WriteObject helper is used.
        Torrinix.Text.Json.JsonElementExtensions.WriteObject<Torrinix.Actors.Devices.Selmelix.Components.ISelmelixTelemetry?>(writer, "selmelix", this.Selmelix);
        Torrinix.Text.Json.JsonElementExtensions.WriteGuid(writer, "deviceId", this.DeviceId);
        Torrinix.Text.Json.JsonElementExtensions.SafeWriteDouble(writer, "essPowerReserve", this.EssPowerReserve);
        Torrinix.Text.Json.JsonElementExtensions.SafeWriteDouble(writer, "evAc", this.EvAc);
        Torrinix.Text.Json.JsonElementExtensions.SafeWriteDouble(writer, "evDc", this.EvDc);
        Torrinix.Text.Json.JsonElementExtensions.SafeWriteDouble(writer, "evDCPowerReserve", this.EvDCPowerReserve);
        Torrinix.Text.Json.JsonElementExtensions.SafeWriteDouble(writer, "evDcSoc", this.EvDcSoc);
        Torrinix.Text.Json.JsonElementExtensions.SafeWriteDouble(writer, "grid", this.Grid);
        Torrinix.Text.Json.JsonElementExtensions.SafeWriteObject<Torrinix.Actors.Devices.Selmelix.Components.IHomeEnergyMonitor?>(writer, "homeEnergyMonitor", this.HomeEnergyMonitor);
        Torrinix.Text.Json.JsonElementExtensions.SafeWriteObject<Torrinix.Actors.Devices.Selmelix.Components.IHomeLoadMonitor?>(writer, "homeLoadMonitor", this.HomeLoadMonitor);
        Torrinix.Text.Json.JsonElementExtensions.SafeWriteDouble(writer, "netZero", this.NetZero);
        Torrinix.Text.Json.JsonElementExtensions.SafeWriteBoolean(writer, "powerBoost", this.PowerBoost);
        Torrinix.Text.Json.JsonElementExtensions.SafeWriteDouble(writer, "pv", this.Pv);
        Torrinix.Text.Json.JsonElementExtensions.SafeWriteEnum<CommunicationState>(writer, "pvState", this.PvState);
        // Status is required and always written, as a string enum.
        Torrinix.Text.Json.JsonElementExtensions.WriteStringEnum<DeviceStatus>(writer, "status", this.Status);
        Torrinix.Text.Json.JsonElementExtensions.SafeWriteBoolean(writer, "v2h", this.V2h);
    }

    /// <summary>
    /// Writes a complete element in the IEEE 2030.5 namespace. The start element must come first
    /// and attributes must be written before any child element, because XmlWriter does not accept
    /// attributes once content has begun. For that reason WriteXmlAttributesAsync runs before
    /// WriteXmlElementsAsync.
    /// </summary>
    public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // The element name and namespace here must match the XmlType attribute on the record.
        await writer.WriteStartElementAsync(default, "SelmelixDeviceTelemetryView", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // This call must stay ahead of WriteXmlElementsAsync. Attributes written after child
        // content would be rejected by the writer.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element opened above. Callers receive a balanced element and do not add their
        // own end tag.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// This record has no XML attributes, so an already completed ValueTask is returned without
    /// allocating. The method is kept public so that a containing writer can call the attribute and
    /// element parts separately.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
    {
        return new ValueTask();
    }

    /// <summary>
    /// Writes the child elements in the same order as the property declarations, the constructors
    /// and ToJson. Keep every list in step when adding a member. Nullable members use Safe helpers,
    /// and selmelix, deviceId and status use plain Write helpers because their readers use Get.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
        // Default prefix and namespace arguments are passed for every child element. The namespace
        // of each child is therefore whatever the helper and the enclosing element decide, not
        // something chosen on this line.
        await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteObjectToElementAsync<Torrinix.Actors.Devices.Selmelix.Components.IAutomaticTransferSwitch?>(writer, "automaticTransferSwitch", default, default, this.AutomaticTransferSwitch).ConfigureAwait(false);
        await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteDoubleToElementAsync(writer, "battery", default, default, this.Battery).ConfigureAwait(false);
        // BatteryMode is written as a string enum, matching status, while pvState below uses the
        // non-string enum helper.
        await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteStringEnumToElementAsync<ChargingState>(writer, "batteryMode", default, default, this.BatteryMode).ConfigureAwait(false);
        await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteDoubleToElementAsync(writer, "batterySoc", default, default, this.BatterySoc).ConfigureAwait(false);
        await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteBooleanToElementAsync(writer, "blackoutMode", default, default, this.BlackoutMode).ConfigureAwait(false);
        await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteBooleanToElementAsync(writer, "chargingSun", default, default, this.ChargingSun).ConfigureAwait(false);
        // Selmelix is required, so it uses WriteObjectToElementAsync rather than the Safe variant.
        await System.Xml.Serialization.AsyncXmlElementExtensions.WriteObjectToElementAsync<Torrinix.Actors.Devices.Selmelix.Components.ISelmelixTelemetry?>(writer, "selmelix", default, default, this.Selmelix).ConfigureAwait(false);
        // DeviceId is always written, because GetGuidFromElement in the XML constructor expects it
        // to be present.
        await System.Xml.Serialization.AsyncXmlElementExtensions.WriteGuidToElementAsync(writer, "deviceId", default, default, this.DeviceId).ConfigureAwait(false);
        await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteDoubleToElementAsync(writer, "essPowerReserve", default, default, this.EssPowerReserve).ConfigureAwait(false);
        await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteDoubleToElementAsync(writer, "evAc", default, default, this.EvAc).ConfigureAwait(false);
        await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteDoubleToElementAsync(writer, "evDc", default, default, this.EvDc).ConfigureAwait(false);
        await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteDoubleToElementAsync(writer, "evDCPowerReserve", default, default, this.EvDCPowerReserve).ConfigureAwait(false);
        await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteDoubleToElementAsync(writer, "evDcSoc", default, default, this.EvDcSoc).ConfigureAwait(false);
        await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteDoubleToElementAsync(writer, "grid", default, default, this.Grid).ConfigureAwait(false);
        await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteObjectToElementAsync<Torrinix.Actors.Devices.Selmelix.Components.IHomeEnergyMonitor?>(writer, "homeEnergyMonitor", default, default, this.HomeEnergyMonitor).ConfigureAwait(false);
        await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteObjectToElementAsync<Torrinix.Actors.Devices.Selmelix.Components.IHomeLoadMonitor?>(writer, "homeLoadMonitor", default, default, this.HomeLoadMonitor).ConfigureAwait(false);
        await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteDoubleToElementAsync(writer, "netZero", default, default, this.NetZero).ConfigureAwait(false);
        await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteBooleanToElementAsync(writer, "powerBoost", default, default, this.PowerBoost).ConfigureAwait(false);
        await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteDoubleToElementAsync(writer, "pv", default, default, this.Pv).ConfigureAwait(false);
        await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteEnumToElementAsync<CommunicationState>(writer, "pvState", default, default, this.PvState).ConfigureAwait(false);
        // Status is required and always written as a string enum.
        await System.Xml.Serialization.AsyncXmlElementExtensions.WriteStringEnumToElementAsync<DeviceStatus>(writer, "status", default, default, this.Status).ConfigureAwait(false);
        await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteBooleanToElementAsync(writer, "v2h", default, default, this.V2h).ConfigureAwait(false);
    }
}
