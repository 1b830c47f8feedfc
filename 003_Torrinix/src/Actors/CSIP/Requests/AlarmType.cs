namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// Represents the types of alarms that an aggregator device can raise.
/// </summary>
public enum AlarmType
{
    /// <summary>
    /// When the device draws high current in relation to designated ranges.
    /// </summary>
    OverCurrent,

    /// <summary>
    /// When the device returns to normal current levels after an OverCurrent condition.
    /// </summary>
    OverCurrentRTN,

    /// <summary>
    /// When the device receives high voltage.
    /// </summary>
    OverVoltage,

    /// <summary>
    /// When the device returns to normal current levels after an OverVoltage condition.
    /// </summary>
    OverVoltageRTN,

    /// <summary>
    /// When the device receives low voltage.
    /// </summary>
    UnderVoltage,

    /// <summary>
    /// When the device returns to normal voltage levels after an UnderVoltage condition.
    /// </summary>
    UnderVoltageRTN,

    /// <summary>
    /// When the device receives high frequency.
    /// </summary>
    OverFrequency,

    /// <summary>
    /// When the device returns to normal frequency levels after an OverFrequency condition.
    /// </summary>
    OverFrequencyRTN,

    /// <summary>
    /// When the device receives low frequency.
    /// </summary>
    UnderFrequency,

    /// <summary>
    /// When the device returns to normal frequency levels after an UnderFrequency condition.
    /// </summary>
    UnderFrequencyRTN,

    /// <summary>
    /// When the device receives out-of-balance voltage.
    /// </summary>
    VoltageImbalance,

    /// <summary>
    /// When the device returns to balanced voltage after a VoltageImbalance condition.
    /// </summary>
    VoltageImbalanceRTN,

    /// <summary>
    /// When the device draws high imbalanced current.
    /// </summary>
    CurrentImbalance,

    /// <summary>
    /// When the device returns to normal current levels after a CurrentImbalance condition.
    /// </summary>
    CurrentImbalanceRTN,

    /// <summary>
    /// When an emergency level is triggered on the device itself.
    /// </summary>
    LocalEmergency,

    /// <summary>
    /// When a LocalEmergency is resolved and the device is back online.
    /// </summary>
    LocalEmergencyRTN,

    /// <summary>
    /// When the device receives an emergency level notification remotely.
    /// </summary>
    RemoteEmergency,

    /// <summary>
    /// When a RemoteEmergency is resolved and the device is back online.
    /// </summary>
    RemoteEmergencyRTN,

    /// <summary>
    /// When the device receives an incoming power level below their minimum operating threshold.
    /// </summary>
    LowInputPower,

    /// <summary>
    /// When the device returns to normal operating levels after a LowInputPower condition.
    /// </summary>
    LowInputPowerRTN,

    /// <summary>
    /// When an out-of-phase rotational direction is observed from the device.
    /// </summary>
    PhaseRotation,

    /// <summary>
    /// When the device returns to the proper rotational direction after a PhaseRotation condition.
    /// </summary>
    PhaseRotationRTN
}
