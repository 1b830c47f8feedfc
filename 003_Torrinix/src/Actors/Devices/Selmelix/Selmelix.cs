using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Represents the type of battery/EVSE location .
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum Location
{
    /// <summary>
    /// The unit
    /// </summary>
    Body,

    /// <summary>
    /// EV Charge Cable
    /// </summary>
    Cable,

    /// <summary>
    /// Electric vehicle
    /// </summary>
    EV,

    /// <summary>
    /// Inlet
    /// </summary>
    Inlet,

    /// <summary>
    /// Outlet
    /// </summary>
    Outlet,

    /// <summary>
    /// PV string 1
    /// </summary>
    Pv1,

    /// <summary>
    /// PV string 2
    /// </summary>
    Pv2,

    /// <summary>
    /// Energy Storage System
    /// </summary>
    Ess,

    /// <summary>
    /// Power Unified Converter 0
    /// </summary>
    Puc0,

    /// <summary>
    /// Power Unified Converter 1
    /// </summary>
    Puc1,

    /// <summary>
    /// Power Unified Converter 2
    /// </summary>
    Puc2,

    /// <summary>
    /// Body fan number 1
    /// </summary>
    Fan1,

    /// <summary>
    /// Body fan number 2
    /// </summary>
    Fan2,

    /// <summary>
    /// Body fan number 3
    /// </summary>
    Fan3,

    /// <summary>
    /// Body fan number 4
    /// </summary>
    Fan4,

    /// <summary>
    /// Body fan number 5
    /// </summary>
    Fan5,

    /// <summary>
    /// Automatic Transfer Switch
    /// </summary>
    Ats,

    /// <summary>
    /// Home load monitor
    /// </summary>
    Hem,

    /// <summary>
    /// The electric vehicle supply equipment for alternating current
    /// </summary>
    Evac,

    /// <summary>
    /// The electric vehicle supply equipment for direct current
    /// </summary>
    Evdc
}

/// <summary>
/// Represents the measurand of the value of measurement.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum Measurand
{
    /// <summary>
    /// Electrical current flowing out in Ampere from EV (or to house).
    /// </summary>
    CurrentExport,

    /// <summary>
    /// Electrical current flowing in Ampere into EV (or from house).
    /// </summary>
    CurrentImport,

    /// <summary>
    /// Total current offered to EV or accepted from the EV in Ampere. This value may be equal
    /// to or greater than the actual current being transferred if a smart charging function
    /// limiting the maximum power available is applied.
    /// </summary>
    CurrentOffered,

    /// <summary>
    /// Energy flowing out of the EV to the house, in Wh (W·h).
    /// </summary>
    EnergyActiveExportRegister,

    /// <summary>
    /// Energy flowing into the EV from the house, in Wh (W·h).
    /// </summary>
    EnergyActiveImportRegister,

    /// <summary>
    /// Reactive energy flowing out of the EV to the house, in VArh (var·h).
    /// </summary>
    EnergyReactiveExportRegister,

    /// <summary>
    /// Reactive energy flowing into the EV from the house, in VArh (var·h).
    /// </summary>
    EnergyReactiveImportRegister,

    /// <summary>
    /// Energy flowing out of the EV to the house for this time period, in Wh (W·h).
    /// </summary>
    EnergyActiveExportInterval,

    /// <summary>
    /// Energy flowing into the EV from the house for this time period, in Wh (W·h).
    /// </summary>
    EnergyActiveImportInterval,

    /// <summary>
    /// Reactive energy flowing out of the EV to the house for this time period, in VArh (var·h).
    /// </summary>
    EnergyReactiveExportInterval,

    /// <summary>
    /// Reactive energy flowing into the EV from the house for this time period, in VArh (var·h).
    /// </summary>
    EnergyReactiveImportInterval,

    /// <summary>
    /// Energy flowing into or back out of the EV in VAh (V·A·h).
    /// </summary>
    EnergyApparentNet,

    /// <summary>
    /// Energy flowing into the EV in VAh (V·A·h).
    /// </summary>
    EnergyApparentImport,

    /// <summary>
    /// Energy flowing back out of the EV in VAh (V·A·h).
    /// </summary>
    EnergyApparentExport,

    /// <summary>
    /// The frequency in Hz(Hertz).
    /// </summary>
    Frequency,

    /// <summary>
    /// Instantaneous active power flowing out of EV to the home in W (Watt).
    /// </summary>
    PowerActiveExport,

    /// <summary>
    /// Instantaneous active power flowing into EV from the home in W (Watt).
    /// </summary>
    PowerActiveImport,

    /// <summary>
    /// Power factor for the given phase.
    /// </summary>
    PowerFactor,

    /// <summary>
    /// Total power in Watt offered to or accepted from the EV in W (Watt).
    /// </summary>
    PowerOffered,

    /// <summary>
    /// Instantaneous reactive power flowing out of EV in var (Volt-Ampere reactive).
    /// </summary>
    PowerReactiveExport,

    /// <summary>
    /// Instantaneous reactive power flowing into EV in var (Volt-Ampere reactive).
    /// </summary>
    PowerReactiveImport,

    /// <summary>
    /// State of charge of the EV in percentage (0 - 100).
    /// </summary>
    SoC,

    /// <summary>
    /// The RMS voltage in Volt.
    /// </summary>
    Voltage
}

/// <summary>
/// Represents the trigger for the sent message.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum MessageTrigger
{
    /// <summary>
    /// To trigger a BootNotification request.
    /// </summary>
    BootNotification,

    /// <summary>
    /// To trigger a LogStatusNotification request.
    /// </summary>
    LogStatusNotification,

    /// <summary>
    /// To trigger a FirmwareStatusNotification request.
    /// </summary>
    FirmwareStatusNotification,

    /// <summary>
    /// To trigger a Heartbeat request.
    /// </summary>
    Heartbeat,

    /// <summary>
    /// To trigger a MeterValues.req.
    /// </summary>
    MeterValues,

    /// <summary>
    /// To trigger a SignChargingStationCertificate request.
    /// </summary>
    SignChargingStationCertificate,

    /// <summary>
    /// To trigger a SignV2GCertificate request.
    /// </summary>
    SignV2GCertificate,

    /// <summary>
    /// To trigger a StatusNotification request.
    /// </summary>
    StatusNotification,

    /// <summary>
    /// To trigger a TelemetryEvent request.
    /// </summary>
    TelemetryEvent,

    /// <summary>
    /// To trigger a TransactionEvent request.
    /// </summary>
    TransactionEvent,

    /// <summary>
    /// To trigger a both Telemetry message and TransactionEvent request.
    /// </summary>
    TelemetryAndTransaction,

    /// <summary>
    /// To trigger a ApplicationData message request.
    /// </summary>
    ApplicationData,

    /// <summary>
    /// To trigger a sampled data capture.
    /// </summary>
    SampledDataCapture
}

/// <summary>
/// Represents the phase/s transmitting power to the EV.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum Phase
{
    /// <summary>
    /// Phase 1
    /// </summary>
    L1,

    /// <summary>
    /// Phase 2
    /// </summary>
    L2,

    /// <summary>
    /// Phase 3
    /// </summary>
    L3,

    /// <summary>
    /// Phase 1 when neutral wire is available
    /// </summary>
    L1N,

    /// <summary>
    /// Phase 2 when neutral wire is available
    /// </summary>
    L2N,

    /// <summary>
    /// Phase 1 and 2 when DC
    /// </summary>
    L1L2,

    /// <summary>
    /// Phase 2 and 3 when DC
    /// </summary>
    L2L3,

    /// <summary>
    /// Phase 3 and 1 when DC
    /// </summary>
    L3L1
}

/// <summary>
/// Serialised as camelCase strings through the JsonStringEnum attribute, so renaming a member
/// changes the wire value.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum ResetStatusType
{
    /// <summary>
    /// The device accepted the reset and will perform it now.
    /// </summary>
    Accepted,
    Rejected,
    /// <summary>
    /// The device accepted the reset but will perform it later.
    /// </summary>
    Scheduled
}

/// <summary>
/// Names the part of the unit that a reset targets, so one board can be restarted without the
/// others.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum ResetSubsystemType
{
    /// <summary>
    /// Automatic transfer switch.
    /// </summary>
    AutomaticTransferSwitch,

    /// <summary>
    /// Home energy monitor.
    /// </summary>
    HomeEnergyMonitor,

    /// <summary>
    /// Main control.
    /// </summary>
    MainControl,

    /// <summary>
    /// App board.
    /// </summary>
    AppBoard
}

/// <summary>
/// The outcome of a single variable write, serialised as camelCase strings.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum SetVariableStatus
{
    /// <summary>
    /// The value was stored and takes effect.
    /// </summary>
    Accepted,
    Rejected,
    InvalidValue,
    UnknownComponent,
    UnknownVariable,
    NotSupportedAttributeType,
    /// <summary>
    /// Rejected because the value fell outside the allowed range for that variable.
    /// </summary>
    OutOfRange,
    /// <summary>
    /// The value was stored but only takes effect after a restart.
    /// </summary>
    RebootRequired
}

/// <summary>
/// Represents the status value for the OnSolarForecastProcessRequest
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum SolarForecastProcessStatus
{
    /// <summary>
    /// The current produced power of the solar being currently generated is within the expected solarForecast range.
    /// A synonym to ForDevice.
    /// </summary>
    Accepted,

    /// <summary>
    /// The current produced power of the solar being currently generated is out of the expected solarForecast range.
    /// A synonym to NotForDevice.
    /// </summary>
    Rejected
}

/// <summary>
/// Represents the status value for the OnSolarForecastResultRequest
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum SolarForecastResultResponseStatus
{
    /// <summary>
    /// The current produced power of the solar being currently generated is within the expected solarForecast range.
    /// A synonym to ForDevice.
    /// </summary>
    Accepted,

    /// <summary>
    /// The current produced power of the solar being currently generated is out of the expected solarForecast range.
    /// A synonym to NotForDevice.
    /// </summary>
    Rejected
}

/// <summary>
/// The status returned for a status update; like the solar forecast enums, only Accepted and
/// Rejected exist.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum StatusUpdateResponseStatus
{
    /// <summary>
    /// The current produced power of the solar being currently generated is within the expected status update range. A synonym to ForDevice.
    /// </summary>
    Accepted,

    /// <summary>
    /// The current produced power of the solar being currently generated is out of the expected status update range. A synonym to NotForDevice.
    /// </summary>
    Rejected
}

/// <summary>
/// Names a device subsystem; Unknown is the first member, so it is the default value of this enum.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum Subsystem
{

    /// <summary>
    /// The Unknown
    /// </summary>
    Unknown,

    /// <summary>
    /// The Electric Vehicle AC supply equipment.
    /// </summary>
    EVAC,

    /// <summary>
    /// The Electric Vehicle DC supply equipment.
    /// </summary>
    EVDC,

    /// <summary>
    /// The Energy storage system.
    /// </summary>
    ESS,

    /// <summary>
    /// The PV inverter.
    /// </summary>
    PV,

    /// <summary>
    /// The Automatic transfer switch.
    /// </summary>
    ATS,

    /// <summary>
    /// The Home energy monitor.
    /// </summary>
    HEM,

    /// <summary>
    /// The Home.
    /// </summary>
    Home
}

/// <summary>
/// Unknown is the last member here, so the default value of this enum is AC, not Unknown.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum TransactionType
{
    /// <summary>
    /// The Alternating current.
    /// </summary>
    AC,

    /// <summary>
    /// The Direct current.
    /// </summary>
    DC,

    /// <summary>
    /// The unknown.
    /// </summary>
    Unknown,

    /// <summary>
    /// The vehicle-to-grid current, both ways.
    /// </summary>
    V2GBidirectional
}

/// <summary>
/// The reply to a trigger request, serialised as camelCase strings.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum TriggerMessageStatus
{
    Accepted,
    Rejected,
    /// <summary>
    /// The trigger was understood, but the device cannot produce that message.
    /// </summary>
    NotImplemented
}

/// <summary>
/// Identifies what started an action, serialised as camelCase strings.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum TriggerSourceType
{
    Application,
    Remote,
    EV,
    EVSE
}

/// <summary>
/// Selects which attribute of a variable is read or written; Actual is the default value of this
/// enum.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum VariableAttribute
{
    Actual,
    Target,
    MinSet,
    MaxSet
}

/// <summary>
/// Represents the status value for the OnRetailForecastResultRequest
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum WeatherForecastResponseStatus
{
    /// <summary>
    /// The current price for the kilowatt-hour being displayed is within the expected price range. A synonym to ForDevice.
    /// </summary>
    Accepted,

    /// <summary>
    /// The current price of the kilowatt-hour being displayed is out of the expected price range. A synonym to NotForDevice.
    /// </summary>
    Rejected
}
