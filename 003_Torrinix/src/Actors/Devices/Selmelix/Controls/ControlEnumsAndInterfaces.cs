using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix.Controls;

/// <summary>
/// UCS RequestType Enumeration. Describes the type of request being made, valid values are:<para></para>
/// The Default Control is indirectly used to report values such as the maximum upper and lower power limits
/// supported by the device.<para></para>
/// If a request is received by the device as ControlRequest, the device SHALL reply with whether it accepted the request or not.<para></para>
/// If a request is received by the device as ControlResponse, the device SHALL log the response.<para></para>
/// If a request is received by the device as ControlStatus, the device SHALL update the end-state of the control.<para></para>
/// <strong>There is no response mechanism from the device to report back on whether this ControlRequestType has been received.</strong>
/// </summary>
/// 
public enum ControlRequestType { ControlRequest = 0, ControlResponse = 1, ControlStatus = 2, [Obsolete("Please use ControlStatus instead.", true)] ControlStatusChanged = 3 }

/// <summary>
/// UCS ResponseType Enumeration. Describes the type of response being made, valid values are:<para></para>
/// The Default Control is indirectly used to report values such as the maximum upper and lower power limits
/// supported by the device.
/// </summary>
/// <remarks>
/// MeterValuePeriodic - Represents to update the device on the power-flow during
/// </remarks>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum ControlEventStatus
{
    /// <summary>
    /// Represents a reserved control event.
    /// </summary>
    Reserved,
    /// <summary>
    /// Represents to update the device that a control event has been received.
    /// </summary>
    EventReceived,

    /// <summary>
    /// Represents to update the device that a control event has started.
    /// </summary>
    EventStarted,

    /// <summary>
    /// Represents to update the device that a control event has completed.
    /// </summary>
    EventCompleted,

    /// <summary>
    /// Represents to update the device that the customer has not opted into this control event via the app.
    /// </summary>
    OptedOutByUser,

    /// <summary>
    /// Represents to update the device that the customer has opted into this control event via the app.
    /// </summary>
    OptedInByUser,

    /// <summary>
    /// Represents to update the device that a control event has been cancelled.
    /// </summary>
    EventCancelled,

    /// <summary>
    /// Represents to update the device that a control event has been superseded by another Curve.
    /// </summary>
    EventSuperseded,

    /// <summary>
    /// Represents to update the device that the customer has been opted out of this control event on the main device.
    /// </summary>
    OptedOutByDevice,

    /// <summary>
    /// Represents to update the device on the power-flow during a control event.
    /// Might be occurring at regular intervals determined by the request itself.
    /// </summary>
    Active,

    /// <summary>
    /// Represents to update the device on the power-flow during a control event.
    /// Might be occurring at regular intervals determined by the request itself.
    /// </summary>
    [Obsolete("Please use Active instead.", true)]
    MeterValuePeriodic,

    /// <summary>
    /// Represents a control event that has been created and not yet sent to the device.
    /// </summary>
    Created,

    /// <summary>
    /// Represents a control event that as rejected for some reason.
    /// </summary>
    EventExpiredRejected = 254,

    Planned,

    Failure,
}

/// <summary>
/// UCS ControlAction Enumeration. Describes the action to be effected, valid values are:<para></para>
/// The Default Control is indirectly used to report values such as the maximum upper and lower power limits
/// supported by the device.
/// </summary>
public enum ControlPriority
{
    /// <summary>
    /// High
    /// </summary>
    High = 1,

    /// <summary>
    /// Normal.
    /// </summary>
    Normal,

    /// <summary>
    /// Low.<para></para>
    /// When multiple controls of the same type are active (e.g. control events, or the default Control) then the highest priority setting
    /// should be used for the control.
    /// </summary>
    Low
};

/// <summary>
/// The reason a control was stopped.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum ControlStopReason
{
    /// <summary>
    /// Serialised in camelCase, the same as the other stop reasons.
    /// </summary>
    PowerBoostRequested,
    UnpluggedEv,
    StoppedRequestedOnDevice,
    ChargingPhaseChangeRequested,
    /// <summary>
    /// Covers every stop reason not listed above.
    /// </summary>
    Other
}

/// <summary>
/// UCS ControlAction Enumeration. Describes the action to be effected, valid values are:<para></para>
/// The Default Control is indirectly used to report values such as the maximum upper and lower power limits
/// supported by the device.
/// </summary>
public enum CurveType
{
    /// <summary>
    /// Dynamic Grid Control.<para>
    /// IEEE 1547-2018 Mandatory Behaviour.</para>
    /// </summary>
    ModFreqWatt,

    /// <summary>
    /// Dynamic Grid Control.<para>
    /// IEEE 1547-2018 Mandatory Behaviour.</para>
    /// </summary>
    ModHFRTMayTrip,

    /// <summary>
    /// Dynamic Grid Control.<para>
    /// IEEE 1547-2018 Mandatory Behaviour.</para>
    /// </summary>
    ModHFRTMustTrip,

    /// <summary>
    /// Dynamic Grid Control.<para>
    /// IEEE 1547-2018 Mandatory Behaviour.</para>
    /// </summary>
    ModHVRTMayTrip,

    /// <summary>
    /// Dynamic Grid Control.<para>
    /// IEEE 1547-2018 Mandatory Behaviour.</para>
    /// </summary>
    ModHVRTMomentaryCessation,

    /// <summary>
    /// Dynamic Grid Control.<para>
    /// IEEE 1547-2018 Mandatory Behaviour.</para>
    /// </summary>
    ModHVRTMustTrip,

    /// <summary>
    /// Dynamic Grid Control.<para>
    /// IEEE 1547-2018 Mandatory Behaviour.</para>
    /// </summary>
    ModLFRTMayTrip,

    /// <summary>
    /// Dynamic Grid Control.<para>
    /// IEEE 1547-2018 Mandatory Behaviour.</para>
    /// </summary>
    ModLFRTMustTrip,

    /// <summary>
    /// Dynamic Grid Control.<para>
    /// IEEE 1547-2018 Mandatory Behaviour.</para>
    /// </summary>
    ModLVRTMayTrip,

    /// <summary>
    /// Dynamic Grid Control.<para>
    /// IEEE 1547-2018 Mandatory Behaviour.</para>
    /// </summary>
    ModLVRTMomentaryCessation,

    /// <summary>
    /// Dynamic Grid Control.<para>
    /// IEEE 1547-2018 Mandatory Behaviour.</para>
    /// </summary>
    ModLVRTMustTrip,

    /// <summary>
    /// Dynamic Grid Control.<para>
    /// IEEE 1547-2018 Mandatory Behaviour.</para>
    /// </summary>
    ModVoltVar,

    /// <summary>
    /// Dynamic Grid Control.<para>
    /// IEEE 1547-2018 Mandatory Behaviour.</para>
    /// </summary>
    ModVoltWatt,

    /// <summary>
    /// Dynamic Grid Control.<para>
    /// IEEE 1547-2018 Mandatory Behaviour.</para>
    /// </summary>
    ModWattPF,

    /// <summary>
    /// Dynamic Grid Control.<para>
    /// IEEE 1547-2018 Mandatory Behaviour.</para>
    /// </summary>
    ModWattVar,

    /// <summary>
    /// Represents that no <see cref="CurveType"/> is applicable.
    /// </summary>
    None = -1,

    /// <summary>
    /// Demand response Control.<para>
    /// IEEE 2030.5 Mandatory Behaviour.</para>
    /// </summary>
    OadrLevel = 15,

    /// <summary>
    /// Demand response Control.<para>
    /// IEEE 2030.5 Mandatory Behaviour.</para>
    /// </summary>
    OadrPrice,

    /// <summary>
    /// Demand response Control.<para>
    /// IEEE 2030.5 Mandatory Behaviour.</para>
    /// </summary>
    OadrPriceRelative,

    /// <summary>
    /// Demand response Control.<para>
    /// IEEE 2030.5 Mandatory Behaviour.</para>
    /// </summary>
    OadrPriceMultiplier,

    /// <summary>
    /// Demand response Control.<para>
    /// IEEE 2030.5 Mandatory Behaviour.</para>
    /// </summary>
    OadrSetpoint,

    /// <summary>
    /// Demand response Control.<para>
    /// IEEE 2030.5 Mandatory Behaviour.</para>
    /// </summary>
    OadrMultiplier,

    /// <summary>
    /// Demand response Control.<para>
    /// IEEE 2030.5 Mandatory Behaviour.</para>
    /// </summary>
    OadrDelta,

    /// <summary>
    /// Demand response Control.<para>
    /// IEEE 2030.5 Mandatory Behaviour.</para>
    /// </summary>
    OadrXloadControlCapacity,

    /// <summary>
    /// Demand response Control.<para>
    /// IEEE 2030.5 Mandatory Behaviour.</para>
    /// </summary>
    OadrXloadControlLevelOffset,

    /// <summary>
    /// Demand response Control.<para>
    /// IEEE 2030.5 Mandatory Behaviour.</para>
    /// </summary>
    OadrXloadControlSetpoint,

    /// <summary>
    /// Demand response Control.<para>
    /// IEEE 2030.5 Mandatory Behaviour.</para>
    /// </summary>
    OadrXloadControlPercentOffset,

    /// <summary>
    /// Control Modes.
    /// Obsolete, please use 'CurveType.ConsumptionTimeWatt' instead.
    /// Note: This gets mapped to 'FunctionType.ModMaxLimW' and 'DerControlType.opModLoadLimit' (DERControlBaseType.WMaxLimPct field).
    /// </summary>
    /// <remarks>
    /// SelmeLix(Torrinix/cli) -&gt; Curve (CurveType.ModMaxLimW) -&gt; FunctionType.ModMaxLimW -&gt; 'opModLoadLimit' Control.
    /// Any values received from a Hes Software back-office system via DERControlType.opModLoadLimit,
    /// shall be reported using CurveType.ModMaxLimW.
    /// Previously ModMaxLimW (Load Management) was associated with
    /// import power control along with other curve types. Now a seperate Curve has been added,
    /// associated with 'opModLoadLimit' DerControl.<para></para>
    /// Note: For 'CurveType's ModMaxLimW (import), ModMaxExportLimW (export)
    /// and ModMaxDcDischargeLimW (EV export):
    /// Units are fixed WattTime/integer.
    /// YMultiplier is set to YFactor.None.
    /// XFactor is fixed to Watt.
    /// YRef is fixed to NotApplicable.
    /// Positive values represent Charging (including import),
    /// where negative values represent Discharging (Including export).
    /// </remarks>
    [Obsolete("Obsolete, please use 'CurveType.ConsumptionTimeWatt' instead.")]
    ModMaxLimW,

    /// <summary>
    /// Control Modes.
    /// Obsolete, please use 'CurveType.ExportTimeWatt' instead.
    /// Note: This gets mapped to 'FunctionType.ModMaxExportLimW' and 'DerControlType.opModGenLimit' (DERControlBaseType.WMaxLimPct field).
    /// </summary>
    /// <remarks>
    /// SelmeLix(Torrinix/cli) -&gt; Curve (CurveType.ModMaxExportLimW) -&gt; FunctionType.ModMaxExportLimW -&gt; 'opModGenLimit' Control.
    /// Any values received from a Hes Software back-office system via DERControlType.opModGenLimit,
    /// shall be reported using CurveType.ModMaxExportLimW.
    /// Previously ModMaxExportLimW (Generation Limits) was associated with
    /// export power control along with other curve types. Now a seperate Curve has been added,
    /// associated with 'opModLoadLimit' DerControl.<para></para>
    /// Note: For 'CurveType's ModMaxLimW (import), ModMaxExportLimW (export)
    /// and ModMaxDcDischargeLimW (EV export):
    /// Units are fixed WattTime/integer.
    /// YMultiplier is set to YFactor.None.
    /// XFactor is fixed to Watt.
    /// YRef is fixed to NotApplicable.
    /// Positive values represent Charging (including import),
    /// where negative values represent Discharging (Including export).
    /// </remarks>
    [Obsolete("Obsolete, please use 'CurveType.ExportTimeWatt' instead.")]
    ModMaxExportLimW,

    /// <summary>
    /// Control Modes.
    /// Obsolete, please use 'CurveType.EvDcDischargeTimeWatt' instead.
    /// Note: This gets mapped to 'FunctionType.ModMaxDcDischargeLimW' and 'DerControlType.opModDMaxDischarge' (DERControlBaseType.WMaxLimPct field).
    /// </summary>
    /// <remarks>
    /// SelmeLix(Torrinix/cli) -&gt; Curve (CurveType.ModMaxDcDischargeLimW) -&gt; FunctionType.ModMaxDcDischargeLimW -&gt; 'opModDMaxDischarge' Control.
    /// Any values received from a Hes Software back-office system via DERControlType.opModDMaxDischarge,
    /// shall be reported using CurveType.ModMaxDcDischargeLimW.
    /// Previously ModMaxDcDischargeLimW (DC Discharge Limits) was associated with
    /// EV DC power control along with other curve types. Now a seperate Curve has been added,
    /// associated with 'opModDMaxDischarge' DerControl.<para></para>
    /// Note: For 'CurveType's ModMaxLimW (import), ModMaxExportLimW (export)
    /// and ModMaxDcDischargeLimW (EV export):
    /// Units are fixed WattTime/integer.
    /// YMultiplier is set to YFactor.None.
    /// XFactor is fixed to Watt.
    /// YRef is fixed to NotApplicable.
    /// Positive values represent Charging (including import),
    /// where negative values represent Discharging (Including export).
    /// </remarks>
    [Obsolete("Obsolete, please use 'CurveType.EvDcDischargeTimeWatt' instead.")] 
    ModMaxDcDischargeLimW,

    /// <summary>
    /// Control Modes.
    /// </summary>
    /// <remarks>
    /// Note: CurveType.ConsumptionWattTime (import or consumption limit):
    /// Units are fixed WattTime/integer.
    /// YMultiplier is set to YFactor.None.
    /// XFactor is fixed to Watt.
    /// YRef is fixed to NotApplicable.
    /// Positive values represent Charging (including import),
    /// where negative values represent Discharging (Including export).
    /// </remarks>
    ConsumptionWattTime,

    /// <summary>
    /// Control Modes.
    /// </summary>
    /// <remarks>
    /// Note: CurveType.ExportWattTime (export or gen limit):
    /// Units are fixed WattTime/integer.
    /// YMultiplier is set to YFactor.None.
    /// XFactor is fixed to Watt.
    /// YRef is fixed to NotApplicable.
    /// Positive values represent Charging (including import),
    /// where negative values represent Discharging (Including export).
    /// </remarks>
    ExportWattTime,

    /// <summary>
    /// Control Modes.
    /// </summary>
    /// <remarks>
    /// Note: CurveType.EvDcDischargeWattTime (EV DC Export):
    /// Units are fixed WattTime/integer.
    /// YMultiplier is set to YFactor.None.
    /// XFactor is fixed to Watt.
    /// YRef is fixed to NotApplicable.
    /// Positive values represent Charging (including import),
    /// where negative values represent Discharging (Including export).
    /// </remarks>
    EvDcDischargeWattTime,

    CurrentReference,

    PowerReference,
};

/// <summary>
/// Tells where control status updates are delivered; NonApplicable needs manual polling.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum ControlCallbackType
{
    /// <summary>
    /// Represents an HTTP POST.
    /// </summary>
    RestApi,

    /// <summary>
    /// Represents a streaming mechanism such as websocket.
    /// </summary>
    Stream,

    /// <summary>
    /// Represents no callback mechanism available.
    /// Note: This CallbackType does not have a CallbackUri associated with it and must be manually reported via GetControlInfo.
    /// </summary>
    NonApplicable
}

/// <summary>
/// Records which interface created a control event.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum ControlEventSource
{
    /// <summary>
    /// The Torrinix Command Line Interface
    /// </summary>
    TorrinixCli,

    /// <summary>
    /// The Torrinix REST API
    /// </summary>
    TorrinixApi,

    /// <summary>
    /// A control source with its own entry, kept apart from the Torrinix CLI and API.
    /// </summary>
    CsipApi,

    /// <summary>
    /// OpenADR is its own source.
    /// </summary>
    OpenAdr
}

/// <summary>
/// Contains properties that control the direction of the flow of energy etc.
/// </summary>
public enum FunctionType
{
    /// <summary>
    /// Represents a reserved import-export control event.
    /// Note: This represents a synonym to 'DERControlType.opModLoadLimit'.
    /// Obsolete, please use 'RestrictionType.Consumption' instead.
    /// </summary>
    [Obsolete("Please use 'RestrictionType.Consumption' instead.")]
    ModMaxLimW,

    /// <summary>
    /// Represents a reserved generation-export control event.
    /// Note: This represents a synonym to 'DERControlType.opModGenLimit'.
    /// Obsolete, please use 'RestrictionType.Export' instead.
    /// </summary>
    [Obsolete("Please use 'RestrictionType.Export' instead.")]
    ModMaxExportLimW,

    /// <summary>
    /// Note: This represents a synonym to 'RestrictionType.Level'.
    /// </summary>
    Level,

    /// <summary>
    /// Note: This represents a synonym to 'RestrictionType.Price'.
    /// </summary>
    Price,

    /// <summary>
    /// Note: This represents a synonym to 'RestrictionType.PriceRelative'.
    /// </summary>
    PriceRelative,

    /// <summary>
    /// Note: This represents a synonym to 'RestrictionType.PriceMultiplier'.
    /// </summary>
    PriceMultiplier,

    /// <summary>
    /// Note: This represents a synonym to 'RestrictionType.Setpoint'.
    /// </summary>
    Setpoint,

    /// <summary>
    /// Note: This represents a synonym to 'RestrictionType.Multiplier'.
    /// </summary>
    Multiplier,

    /// <summary>
    /// Note: This represents a synonym to 'RestrictionType.Delta'.
    /// </summary>
    Delta,

    /// <summary>
    /// Note: This represents a synonym to 'RestrictionType.XLoadControlCapacity'.
    /// </summary>
    XloadControlCapacity,

    /// <summary>
    /// Note: This represents a synonym to 'RestrictionType.XLoadControlLevelOffset'.
    /// </summary>
    XloadControlLevelOffset,

    /// <summary>
    /// Note: This represents a synonym to 'RestrictionType.XLoadControlSetpoint'.
    /// </summary>
    XloadControlSetpoint,

    /// <summary>
    /// Note: This represents a synonym to 'RestrictionType.XLoadControlPercentOffset'.
    /// </summary>
    XloadControlPercentOffset,

    /// <summary>
    /// Represents a reserved import-export control event.
    /// Note: This represents a synonym to installation configuration parameter 'opModMaxDcDischargeLimW' value.
    /// Note: This can be used to request a new maximum discharge power watts via the ActiveParameters list in ControlParameters,
    /// where a valid watts value must be populated in ControlParameters "Value".
    /// Obsolete, please use 'RestrictionType.EVDCDischarge' instead.
    /// </summary>
    [Obsolete("Please use 'RestrictionType.EVDCDischarge' instead.")]
    ModMaxDcDischargeLimW,
}

/// <summary>
/// A control definition with an id and a flag marking whether it is the default control.
/// </summary>
public interface IControl : IControlDefinition
{
    /// <summary>
    /// The control's unique id.
    /// </summary>
    string Id { get; }

    /// <summary>
    /// A boolean.
    /// </summary>
    bool? IsDefault { get; }
}

/// <summary>
/// Pairs a callback type with its target; the URI has no meaning for NonApplicable.
/// </summary>
public interface IControlCallback : IGraphSerializable
{
    ControlCallbackType CallbackType { get; }
    /// <summary>
    /// Not used when CallbackType is NonApplicable.
    /// </summary>
    string CallbackUri { get; }
}

/// <summary>
/// The full description of a control: its curves, parameters, timing, priority and status.
/// </summary>
public interface IControlDefinition : IGraphSerializable
{
    /// <summary>
    /// The optional earnings from the control.
    /// </summary>
    IControlEarnings ControlEarnings { get; }

    /// <summary>
    /// The server side UTC timestamp denoting the time at which the control is created.
    /// </summary>
    long CreationTime { get; }

    /// <summary>
    /// The list of control Curves.
    /// </summary>
    IReadOnlyList<ICurve> Curves { get; }

    /// <summary>
    /// The control description.
    /// </summary>
    string Description { get; }

    /// <summary>
    /// The control event source e.g. Hes Software.
    /// </summary>
    string EventSource { get; }

    /// <summary>
    /// The IControlInterval that indicates the start date and time of the control and the duration. The
    /// duration properties maps to ISO 8601 time periods like PT1H15M25S.
    /// The server will convert the interval Start to UTC and will have a
    /// duration property. Note that the you should specify a timezone and that czonversion from local time
    /// to utc at the control service is done with the timezone offset and there the
    /// potential for wrong timezone as well as clock synchronization issues. If
    /// possible, set the start time in UTC which is the dateTimeFormat  («yyyy-MM-ddThh:mm:ss.fffZ»
    /// e.g. 2015-10-01T08:16:47.000Z
    /// </summary>
    IInterval Interval { get; }

    /// <summary>
    /// The Active Control parameter (Parameters) information that was sent by the
    /// HES to the device.<para></para>
    /// </summary>
    IReadOnlyList<IParameter> Parameters { get; }

    /// <summary>
    /// The control priority.
    /// </summary>
    int Primacy { get; }

    /// <summary>
    /// The status reported back for this control.
    /// </summary>
    IControlStatus Status { get; }
}

/// <summary>
/// Cost values are strings, so no format is enforced here.
/// </summary>
public interface IControlEarnings : IGraphSerializable
{
    /// <summary>
    /// The final total cost of the control.
    /// </summary>
    string FinalCost { get; }

    /// <summary>
    /// A description of the price.
    /// </summary>
    string PriceDescription { get; }

    /// <summary>
    /// The running total cost of the control.
    /// </summary>
    string RunningCost { get; }
}

/// <summary>
/// Tracks the lifecycle of a control; a null ControlStopTime means the control has no fixed end.
/// </summary>
public interface IControlStatus : IGraphSerializable
{
    /// <summary>
    /// Says where updates for this status are delivered.
    /// </summary>
    IControlCallback Callback { get; }
    /// <summary>
    /// The id of the control this status belongs to.
    /// </summary>
    string ControlId { get; }

    /// <summary>
    /// The server side UTC timestamp denoting the time to stop the control.
    /// </summary>
    /// <remarks>
    /// Client side we will not necessarily know what to expect.
    /// If the charging station receives a conditional call with a
    /// null value (and not for example a timestamp) or doesn't
    /// receive this field, then this implies the control has no stop
    /// value / is indefinite until a request is made via another
    /// mechanism (no stop time - user presses displays start
    /// button as described in TIP 1231005, status updates (on,
    /// off, 0%), user presses app start button as described in TIP
    /// 1231006), etc...<para></para> 
    /// The field shall only populated by the OATS System if
    /// the system expects the control to stop at that time.
    /// </remarks>
    long? ControlStopTime { get; }

    /// <summary>
    /// The server side UTC timestamp denoting the time at which the control is created.
    /// </summary>
    long CreationTime { get; }

    /// <summary>
    /// The status record's own id, separate from ControlId.
    /// </summary>
    string Id { get; }

    /// <summary>
    /// Serialised as meterValue, singular, although the property holds a list.
    /// </summary>
    [JsonPropertyName("meterValue")]
    IReadOnlyList<Protocol.OCPP.IMeterValueType> MeterValues { get; }

    /// <summary>
    /// EventExpiredRejected is 254, so numeric codes are not all consecutive.
    /// </summary>
    ControlEventStatus Status { get; }

    /// <summary>
    /// The server side UTC timestamp denoting the time at which the control current Status is updated.
    /// </summary>
    long? StatusUpdateTime { get; }

    /// <summary>
    /// The StopReason
    /// </summary>
    ControlStopReason? StopReason { get; }
}

/// <summary>
/// Describes one control curve; each point is scaled by its multipliers and factors.
/// </summary>
public interface ICurve : IGraphSerializable
{
    /// <summary>
    /// 'VRef AVRE' that indicates whether the ‘VRef’ element (aka. 'Gen Nominal Voltage') is to be used instead of measured nominal voltage.
    /// </summary>
    bool? AutonomousVRefEnable { get; init; }

    /// <summary>
    /// 'VRef Time Constant' that indicates specified time constant used in exponentially weighted average for voltage reference, shall be a measure of VRef in centi-seconds.
    /// </summary>
    uint? AutonomousVRefTimeConstant { get; init; }

    /// <summary>
    /// None is -1 and OadrLevel is 15, so the numeric values matter if curve types are stored as
    /// numbers.
    /// </summary>
    CurveType CurveType { get; }

    /// <summary>
    /// The points of the curve, in x and y pairs.
    /// </summary>
    IReadOnlyList<ICurveValue> CurveValues { get; }

    string Description { get; }

    /// <summary>
    /// 'Open Loop Response Time' that indicates the ‘Open Loop’ response time — default 10000 (10 sec)
    /// </summary>
    ushort? OpenLoopTms { get; init; }

    /// <summary>
    /// 'Soft Stop Power Rate'.
    /// 'Mandatory' element on ‘Default’ curve only.<para></para>
    /// Once the control completes, this will be the rate of the EV discharge.
    /// 99% of the time this value will be -10%/second.
    /// The only exceptions are EV+ (5%/second) and X-load connected Michigan DLC installs (20%/second).
    /// </summary>
    /// <remarks>
    /// Constraints:
    /// The minimum value is the maximum ramp-up value, and at least 3% (K &gt; 30).<para></para>
    /// The maximum value is the ACtual ramp-down value, and at most 100% (K &lt;= 10).
    /// </remarks>
    ushort? RampDecTms { get; init; }

    /// <summary>
    /// 'Soft Start Power Rate'.
    /// 'Mandatory' element on ‘Default’ curve only.<para></para>
    /// Once the control starts up, this will be the rate of the EV discharge.
    /// 99% of the time this value will be 3.33%/second.
    /// The only exceptions are EV+ (5%/second) and X-load connected Michigan DLC installs (20%/second).
    /// </summary>
    /// <remarks>
    /// Constraints:
    /// The ramp up value is the minimum ramp-down value, and at most 50% (K ≥ 20).<para></para>
    /// The maximum value is 100% (K ≤ 10).
    /// </remarks>
    ushort? RampIncTms { get; init; }

    /// <summary>
    /// 'Ramp Response Control Time' that indicates the ramp PT1 time period, default 5 (5 sec)
    /// </summary>
    ushort? RampPT1Tms { get; init; }

    /// <summary>
    /// 'VRef' that indicates ‘Local’ reference used for the droop logic.
    /// When this curve is the first to activate (or all other curves of the same type are not active),
    /// this field is not populated At this time, SCEs should default to reading their gen nominal voltage.
    /// This will allow SCEs to report their gen nominal to the droop logic for that curve.
    /// When subsequent curves are sent by the HES, VREF is populated with the previous ‘current’
    /// curve voltage reference (with time constant VrefTimeConstant, factored-in via the parameters belowReadIn curve VRef (previous)<para></para>
    /// If the microgrid exists below a specified contract thresholds
    /// (such as XXkw of VpPs), then a “bumpless transfer” is allowed.
    /// This is determined by the MEMO. When the VRef calculated is the gen nominal voltage,
    /// SCE must act as an optimiser to determine what a ‘bumpless’ transfer should be.
    /// As a reference, D1122004_2030.5_and_OpenADR_Analysis_Ver_1_0.docx (from Selmelix Capability Statement) can be used.<para>
    /// Local Reference Voltage (Vref).</para>
    /// 'Hz / Watt points must include reference voltage. Values in Hertz and W and Vref per unit if elevated.''
    /// </summary>
    ushort? VRef { get; init; }

    /// <summary>
    /// The unit of XValue, such as volts, frequency, watts or time.
    /// </summary>
    XFactor XFactor { get; }

    /// <summary>
    /// A scaling factor applied to XValue.
    /// </summary>
    int XMultiplier { get; }

    /// <summary>
    /// The unit of YValue.
    /// </summary>
    YFactor YFactor { get; }

    /// <summary>
    /// A scaling factor applied to YValue; the watt-limit curve types set this to none.
    /// </summary>
    int YMultiplier { get; }

    /// <summary>
    /// The reference that a percentage YValue is taken from; NotApplicable for the watt-time
    /// curves.
    /// </summary>
    CurveUnitRefType YRefType { get; }

}

/// <summary>
/// A single curve point. The values are whole numbers, so fractions must come through the
/// multipliers.
/// </summary>
public interface ICurveValue : IGraphSerializable
{
    /// <summary>
    /// Indicates whether the per unit reactive power is used for over excitation, or under excitation for the given x-value.
    /// Null when the curve does not need over or under excitation.
    /// </summary>
    bool? Excitation { get; init; }

    /// <summary>
    /// Read in the unit given by XFactor, scaled by XMultiplier.
    /// </summary>
    int XValue { get; }

    /// <summary>
    /// For watt-time curves, positive means charging or import and negative means discharging or
    /// export.
    /// </summary>
    int YValue { get; }
}

/// <summary>
/// Start is a long timestamp and Duration is an int whose unit is not stated here.
/// </summary>
public interface IInterval : IGraphSerializable
{
    /// <summary>
    /// The length of the control, counted from Start.
    /// </summary>
    int Duration { get; }

    /// <summary>
    /// The server side UTC timestamp denoting the time to start the control.
    /// </summary>
    long Start { get; }
}

/// <summary>
/// Name, Type, Unit and Value are all strings, so the consumer must parse them.
/// </summary>
public interface IParameter : IGraphSerializable
{
    /// <summary>
    /// The name of the parameter.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Either a 'Priority Level (Lower Value has Higher Priority)' or 'Payback Weighting'.
    /// Expects value (1…4) between
    /// 0 and 100, where 1 represents the highest priority (Continuum or Standard), and 4 that is lowest priority omitted permanently.<para></para>
    /// If disabled:<para></para>
    /// • Continuum will not participate in any events during the payback periodwhere 0% &lt; Payback Rate &gt; 100%.<para></para>
    /// • Standard will not participate in events where Payback Rate &gt;= 0%<para></para>
    /// Their ‘reset’ point will be 100% allagent control ability, once the payback period is done.<para></para>
    /// Enables assumptions to be made about how control events happen, and more importantly,
    /// when control events cease. It makes assumptions about when the EV is connected and not
    /// (because when not connected, the charger can assume control events are off).<para></para>
    /// Note: If ‘stated’ Priority changes, the EVSE needs to ‘ignore’ the state / parameter being sent
    /// ‘once’, until control from OATS agents changes, or when the EVSE ‘knows’ that system control has changed.
    /// E.g. states control from CSIP to OpenADR, or Intact control to Other control.<para></para>
    /// </summary>
    string Type { get; }
    /// <summary>
    /// ParameterUnitType lists W and KW, but this field is free text.
    /// </summary>
    string Unit { get; }
    /// <summary>
    /// For EV DC discharge parameters, holds a power in watts as a string.
    /// </summary>
    string Value { get; }
}

/// <summary>
/// camelCase on the wire, so KW serialises as kW.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum ParameterUnitType
{
    /// <summary>
    /// Watts.
    /// </summary>
    W,
    /// <summary>
    /// Kilowatts, 1 kW = 1000 W.
    /// </summary>
    KW
}

/// <summary>
/// Represents the value field for 'FunctionType'.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum RestrictionType
{
    /// <summary>
    /// Represents that no 'RestrictionType' is active.
    /// </summary>
    None = -1,

    /// <summary>
    /// Represents a reserved import-export control event.
    /// </summary>
    Consumption,

    /// <summary>
    /// Represents a reserved generation-export control event.
    /// </summary>
    Export,

    /// <summary>
    /// Represents a reserved import-export control event.
    /// Note: This can be used to request a new maximum discharge power watts via the ActiveParameters list in ControlParameters,
    /// where a valid watts value must be populated in ControlParameters "Value".
    /// </summary>
    EVDCDischarge,
};

/// <summary>
/// Treating YValue as a percentage of one of these references, except NotApplicable.
/// </summary>
public enum CurveUnitRefType
{
    /// <summary>
    /// YValue is an absolute value, not a percentage.
    /// </summary>
    NotApplicable,

    /// <summary>
    /// YValue is a percentage of the set maximum watts.
    /// </summary>
    PctSetMaxW,

    PctSetMaxVar,

    PctStatVarAvail,

    PctSetEffectiveV,

    /// <summary>
    /// YValue is a percentage of the set maximum charge rate.
    /// </summary>
    PctSetMaxChargeRateW,

    /// <summary>
    /// YValue is a percentage of the set maximum discharge rate.
    /// </summary>
    PctSetMaxDischargeRateW,

    PctStatWAvail
}

/// <summary>
/// No JsonStringEnum attribute, so it uses the default serializer settings.
/// </summary>
public enum XFactor
{
    /// <summary>
    /// No x unit applies.
    /// </summary>
    None,

    Volt,

    Frequency,

    Watt,

    /// <summary>
    /// X values are times, as on watt-time curves.
    /// </summary>
    Time,

    Current
}

/// <summary>
/// Serialises with the default settings; None is required for watt-time curves.
/// </summary>
public enum YFactor
{
    /// <summary>
    /// No y unit applies.
    /// </summary>
    None,

    /// <summary>
    /// Reactive power.
    /// </summary>
    VAr,

    /// <summary>
    /// A valid power rate in Watts (W). Also known as 'Power Active in Import', or Power Real (P) is the measure of power generated by an electricity generator combined with the active power consumed by electrical appliances. <para></para>
    /// Real power indicates the rate at which an electric generator is producing electricity, and to an electrical appliance, the rate at which it is consuming it. </para>
    /// </summary>
    Watt,

    /// <summary>
    /// A price per kWh.
    /// </summary>
    CurrencykWh,

    /// <summary>
    /// A price per kW.
    /// </summary>
    CurrencykW,

    /// <summary>
    /// An amount in currency.
    /// </summary>
    Currency,

    /// <summary>
    /// Generic power, separate from PowerReal.
    /// </summary>
    Power,

    /// <summary>
    /// A valid power rate in Watts (W). Also known as 'Power Active in Import', or Power Real (P) is the measure of power generated by an electricity generator combined with the active power consumed by electrical appliances. <para></para>
    /// Real power indicates the rate at which an electric generator is producing electricity, and to an electrical appliance, the rate at which it is consuming it. </para>
    /// </summary>
    PowerReal,

    /// <summary>
    /// A valid power rate in Watts (W). Also known as 'Power Active in Import', or Power Real (P) is the measure of power generated by an electricity generator combined with the active power consumed by electrical appliances. <para></para>
    /// Real power indicates the rate at which an electric generator is producing electricity, and to an electrical appliance, the rate at which it is consuming it. </para>
    /// </summary>
    PowerApparent,

    /// <summary>
    /// A valid power rate in Watts (W). Also known as 'Power Active in Import', or Power Real (P) is the measure of power generated by an electricity generator combined with the active power consumed by electrical appliances. <para></para>
    /// Real power indicates the rate at which an electric generator is producing electricity, and to an electrical appliance, the rate at which it is consuming it. </para>
    /// </summary>
    PowerReactive,

    /// <summary>
    /// A valid energy rate in Watt-hours (Wh).
    /// </summary>
    Energy,

    /// <summary>
    /// A valid energy rate in Watt-hours (Wh).
    /// </summary>
    EnergyReal,

    /// <summary>
    /// A valid energy rate in Volt-Ampere-hours (VAh).
    /// </summary>
    EnergyApparent,

    /// <summary>
    /// A valid energy rate in Volt-Ampere-reactive-hours (VARh).
    /// </summary>
    EnergyReactive,

    Percentage
}
