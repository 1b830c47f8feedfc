using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
///     Alarm type from Selmelix to Torrinix
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.Int)]
public enum AlarmType : int
{
    /// <summary>
    /// Values are serialized as integers, so renumbering or reordering changes the wire format.
    /// Subsystem alarms take 0 to 2 and system alarms take 3 to 5, each in the order automatic
    /// retry, manual retry, technician.
    /// </summary>
    SubsystemAutomaticRetry = 0,
    SubsystemManualRetry = 1,
    SubsystemTechnician = 2,

    SystemAutomaticRetry = 3,
    SystemManualRetry = 4,
    SystemTechnician = 5
}

[JsonStringEnum(JsonStringEnumFormat.Int)]
public enum ChargingPriority : int
{
    /// <summary>
    /// These members have no explicit values, so ESS is 0 and EV is 1. Inserting a member before
    /// either one shifts its number on the wire.
    /// </summary>
    ESS,
    EV,
    Backup
}

[JsonStringEnum(JsonStringEnumFormat.Int)]
public enum ChargingTargetType : int
{
    /// <summary>
    /// Implicit values are EVAC 0, EVDC 1, ESS 2 and PV 3. Add new members only at the end.
    /// </summary>
    EVAC,
    EVDC,
    ESS,

    PV
}

[JsonStringEnum(JsonStringEnumFormat.Int)]
public enum SelmelixColor : int
{
    /// <summary>
    /// Explicit values are the wire format.
    /// </summary>
    Pearl = 0,
    Platinum = 1
}

[JsonStringEnum(JsonStringEnumFormat.Int)]
public enum SelmelixDataType : int
{
    /// <summary>
    /// The numbers are the wire values, so add new data types at the end.
    /// </summary>
    Events = 0,

    // Event, durations, cumulative, etc
    Analytics = 1,
    ActivityLog = 2,

    Catalog = 3,

    DiagnosticLog = 4,

    EvAvailabilityForecast = 5,

    // Control final statuses
    ControlStatuses = 6,

    // Daily forecast data per growth
    SubSystemForecastData = 7,

    // Control final statuses
    ControlStatusesAppInstall = 8
}

[JsonStringEnum(JsonStringEnumFormat.Int)]
public enum SelmelixEventRequestType : int
{
    /// <summary>
    /// Serialized as integers 0 to 4 in declaration order.
    /// </summary>
    HesAppInstalling = 0,
    HesAppInstalled = 1,
    HesAppUninstalling = 2,
    HesAppUninstalled = 3,
    ForecastUpdate = 4
}

[JsonStringEnum(JsonStringEnumFormat.Int)]
public enum SelmelixStoragePermissions : int
{
    /// <summary>
    /// These are single-bit flags: Read 1, Add 2, Update 4, Delete 8. Read combined with Update
    /// gives 5. All is -1 with every bit set, so it contains every combination.
    /// </summary>
    Read = 1 << 0,
    Add = 1 << 1,
    Update = 1 << 2,
    Delete = 1 << 3,
    All = -1
}

/// <summary>
/// This enum has no JsonStringEnum attribute, unlike the others in this file.
/// </summary>
public enum DefaultSimulatorProfile : int
{
    California1 = 0
}

/// <summary>
///     Indicates the status of SELMELIX not being fully functional. TEMPORARY. It's using hardcoded values.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.Int)]
public enum DegradedStatus : int
{
    // *** ALLOWED CHARGE ***
    DcNotOperational = 0, // 001
    /// <summary>
    /// The trailing numbers in these comments do not match the enum values. Only the integer values
    /// 0 to 18 are serialized.
    /// </summary>
    EvChargersNotOperational = 1, // 002
    ChargeOnlyNoBoost = 2, // 003
    ChargeOnly = 3, // 004
    NoPowerBoost = 4, // 005
    GridOnly = 5, // 006  
    BlackOutOnly = 6, // 007
    AcNotOperational = 7, // 008
    AcOnly = 8, // 009
    PvNotOperational = 9, // 010
    EssNotOperational = 10, // 011
    DcOnly = 11,
    AcAndEssOnly = 12, // 025
    DcAndEssOnly = 13, // 026
    AcAndPvOnly = 14, // 027
    DcAndPvOnly = 15, // 028
    EssOnly = 16, // 029
    PvOnly = 17, // 030
    Unknown = 18 // below, we are missing the mapping
}

[JsonStringEnum(JsonStringEnumFormat.Int)]
public enum DeviceModel : int
{
    /// <summary>
    /// Serialized as integers, and AraDigitalTwin is 2.
    /// </summary>
    Ara = 0,
    Mia = 1,

    AraDigitalTwin = 2,
    R16 = 3,
    R16Plus = 4,
    SideEV = 5
}

[JsonStringEnum(JsonStringEnumFormat.Int)]
public enum DeviceStatus : int
{
    /// <summary>
    /// The integer values are the wire format, so keep them stable.
    /// </summary>
    Operational = 0,
    InUse = 1,
    Degraded = 2,
    OutOfService = 3,
    Unknown = 4,
    Offline = 5,
    OnlineHealthy = 6,
    OnlineError = 7,
    OfflineError = 8,
    OfflineUnknown = 9,
    Decommissioned = 10,
    SetUp = 11,
    MissingTelemetry = 12,
    Initializing = 13,
    InCommunication = 14,
    Online = 15,
    Error = 16,
    Maintenance = 17,
    Warning = 18
}

[JsonStringEnum(JsonStringEnumFormat.Int)]
public enum DischargingPriority : int
{
    /// <summary>
    /// Implicit values are ESS 0 and EVDC 1.
    /// </summary>
    ESS,
    EVDC,
    GridOnly
}

[JsonStringEnum(JsonStringEnumFormat.Int)]
public enum EventActionType : int
{
    /// <summary>
    /// Explicit values are the wire format.
    /// </summary>
    Push = 0,
    Status = 1
}

[JsonStringEnum(JsonStringEnumFormat.Int)]
public enum EventAvailabilityType : int
{
    /// <summary>
    /// Explicit values are the wire format.
    /// </summary>
    Availability = 0,
    Unavailability = 1
}

[JsonStringEnum(JsonStringEnumFormat.Int)]
public enum EventSeverityType : int
{
    /// <summary>
    /// Unknown is 3, so it sorts after the known severities.
    /// </summary>
    Major = 0,
    Minor = 1,
    Functional = 2,
    Unknown = 3,
    Warning = 4
}

[JsonStringEnum(JsonStringEnumFormat.Int)]
public enum EventSource : int
{
    /// <summary>
    /// Explicit values are the wire format.
    /// </summary>
    Selmelix = 0,
    Torrinix = 1
}

[JsonStringEnum(JsonStringEnumFormat.Int)]
public enum GetVariableStatus : int
{
    /// REQUIRED. The request was accepted.
    Accepted = 0,

    /// REQUIRED. The request has been rejected. Possibly triggered by incorrect or missing values.
    Rejected = 1,

    /// REQUIRED. The component is not available or supported. E.g. the component name is incorrect or not known.
    UnknownComponent = 2,

    /// REQUIRED. The variable is not available or supported. E.g. the variable name is incorrect or not known.
    UnknownVariable = 3,

    /// REQUIRED. A variable attribute type is not supported. E.g. the attribute type is incorrect or not known.
    NotSupportedAttributeType = 4,
}
