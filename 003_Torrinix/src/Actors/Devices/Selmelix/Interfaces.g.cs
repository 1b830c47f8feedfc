using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Actors.Devices.Selmelix.Edges;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Weather;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.HesApplications;
using Torrinix.Principals.Users;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;
using Torrinix.Graph;

#nullable enable
#pragma warning disable CS8618, CS8669, CS1591

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// Enumeration LoadForecastResultResponseStatus.
    /// </summary>
    [JsonStringEnum(JsonStringEnumFormat.EnumMember)]
    public enum LoadForecastResultResponseStatus
    {
        /// <summary>
        /// Enumeration member Accepted.
        /// </summary>
        Accepted,
        /// <summary>
        /// Enumeration member Rejected.
        /// </summary>
        Rejected,
    }

    /// <summary>
    /// Interface ISelmelixResetRequest.
    /// </summary>
    public interface ISelmelixResetRequest : IGraphSerializable
    {
        /// <summary>
        /// The target subsystem.
        /// </summary>
        [JsonPropertyName( "target" )]
        ResetSubsystemType Target { get; }
    }

    /// <summary>
    /// Interface ISelmelixResetResponse.
    /// </summary>
    public interface ISelmelixResetResponse : IGraphSerializable
    {
        /// <summary>
        /// The status.
        /// </summary>
        ResetStatusType Status { get; }
    }

    /// <summary>
    /// Interface ISelmelixSolarForecastResultRequest.
    /// </summary>
    public interface ISelmelixSolarForecastResultRequest : IGraphSerializable
    {
        /// <summary>
        /// The session identifier.
        /// UTC timestamp in seconds joined the forecast model and forecast results.
        /// </summary>
        long Timestamp { get; }
        /// <summary>
        /// Power forecast over time.
        /// </summary>
        IReadOnlyList<ISolarForecastPoint> Forecast { get; }
    }

    /// <summary>
    /// Interface ISelmelixSolarForecastResultResponse.
    /// </summary>
    public interface ISelmelixSolarForecastResultResponse : IGraphSerializable
    {
        /// <summary>
        /// The status.
        /// </summary>
        SolarForecastResultResponseStatus Status { get; }
    }

    /// <summary>
    /// Interface ISelmelixStartPhaseRequest.
    /// </summary>
    public interface ISelmelixStartPhaseRequest : IGraphSerializable
    {
        /// <summary>
        /// The charging mode.
        /// </summary>
        ChargingModeType Mode { get; }
        /// <summary>
        /// The target.
        /// </summary>
        ChargingTargetType Target { get; }
        /// <summary>
        /// The trigger.
        /// </summary>
        ITriggerSource TriggerSource { get; }
    }

    /// <summary>
    /// Interface ISelmelixStartPhaseResponse.
    /// </summary>
    public interface ISelmelixStartPhaseResponse : IGraphSerializable
    {
        /// <summary>
        /// The status.
        /// </summary>
        RequestStartStopStatus Status { get; }
    }

    /// <summary>
    /// Interface ISelmelixStatusUpdateRequest.
    /// </summary>
    public interface ISelmelixStatusUpdateRequest : IGraphSerializable
    {
        /// <summary>
        /// The SELMELIX status.
        /// </summary>
        ISelmelixDeviceStatus Status { get; }
    }

    /// <summary>
    /// Interface ISelmelixStatusUpdateResponse.
    /// </summary>
    public interface ISelmelixStatusUpdateResponse : IGraphSerializable
    {
        /// <summary>
        /// The status.
        /// </summary>
        StatusUpdateResponseStatus Status { get; }
    }

    /// <summary>
    /// Interface ISelmelixStopPhaseRequest.
    /// </summary>
    public interface ISelmelixStopPhaseRequest : IGraphSerializable
    {
        /// <summary>
        /// The target.
        /// </summary>
        ChargingTargetType Target { get; }
        /// <summary>
        /// The trigger.
        /// </summary>
        ITriggerSource TriggerSource { get; }
    }

    /// <summary>
    /// Interface ISelmelixStopPhaseResponse.
    /// </summary>
    public interface ISelmelixStopPhaseResponse : IGraphSerializable
    {
        /// <summary>
        /// The status.
        /// </summary>
        RequestStartStopStatus Status { get; }
    }

    /// <summary>
    /// Interface ISelmelixSyncConfigRequest.
    /// </summary>
    public interface ISelmelixSyncConfigRequest : IGraphSerializable
    {
        /// <summary>
        /// The property name.
        /// </summary>
        string Name { get; }
    }

    /// <summary>
    /// Interface ISelmelixTransactionEventRequest.
    /// </summary>
    public interface ISelmelixTransactionEventRequest : IGraphSerializable
    {
        /// <summary>
        /// The maximum current allowed by the cable.
        /// </summary>
        decimal? CableMaxCurrent { get; }
        /// <summary>
        /// The transaction event type.
        /// </summary>
        TransactionEvent EventType { get; }
        /// <summary>
        /// The evse.
        /// </summary>
        IEvse? Evse { get; }
        /// <summary>
        /// The id token.
        /// </summary>
        IIdTokenType? IdToken { get; }
        /// <summary>
        /// The meter values.
        /// </summary>
        [JsonPropertyName( "meterValue" )]
        IReadOnlyList<IMeterValueType>? MeterValues { get; }
        /// <summary>
        /// The number of phases used.
        /// </summary>
        long? NumberOfPhasesUsed { get; }
        /// <summary>
        /// The offline state.
        /// </summary>
        bool? Offline { get; }
        /// <summary>
        /// The reservation identifier.
        /// </summary>
        long? ReservationId { get; }
        /// <summary>
        /// The sequence number.
        /// </summary>
        [JsonPropertyName( "seqNo" )]
        long SequenceNumber { get; }
        /// <summary>
        /// The timestamp.
        /// </summary>
        DateTimeOffset Timestamp { get; }
        /// <summary>
        /// The transaction data.
        /// </summary>
        Protocol.OCPP.ITransaction TransactionData { get; }
        /// <summary>
        /// The trigger reason.
        /// </summary>
        TriggerReason TriggerReason { get; }
        /// <summary>
        /// The trigger.
        /// </summary>
        ITriggerSource TriggerSource { get; }
    }

    /// <summary>
    /// Interface ISelmelixTransactionEventResponse.
    /// </summary>
    public interface ISelmelixTransactionEventResponse : IGraphSerializable
    {
        /// <summary>
        /// The total cost.
        /// </summary>
        decimal? TotalCost { get; }
    }

    /// <summary>
    /// Interface ISelmelixTriggerMessageRequest.
    /// </summary>
    public interface ISelmelixTriggerMessageRequest : IGraphSerializable
    {
        /// <summary>
        /// The duration in seconds.
        /// </summary>
        long? DurationSec { get; }
        /// <summary>
        /// The evse.
        /// </summary>
        IEvse? Evse { get; }
        /// <summary>
        /// The frequency in seconds.
        /// </summary>
        long? FrequencySec { get; }
        /// <summary>
        /// The HES application installation identifier.
        /// </summary>
        Guid? HesAppInstallationId { get; }
        /// <summary>
        /// The message type type.
        /// </summary>
        MessageTrigger RequestedMessage { get; }
    }

    /// <summary>
    /// Interface ISelmelixTriggerMessageResponse.
    /// </summary>
    public interface ISelmelixTriggerMessageResponse : IGraphSerializable
    {
        /// <summary>
        /// The status.
        /// </summary>
        [JsonPropertyName( "status" )]
        TriggerMessageStatus TriggerMessageStatus { get; }
    }

    /// <summary>
    /// Interface ISelmelixWeatherForecastRequest.
    /// </summary>
    public interface ISelmelixWeatherForecastRequest : IGraphSerializable
    {
        /// <summary>
        /// The request identifier.
        /// </summary>
        string RequestId { get; }
    }

    /// <summary>
    /// Interface ISelmelixWeatherForecastResponse.
    /// </summary>
    public interface ISelmelixWeatherForecastResponse : IGraphSerializable
    {
        /// <summary>
        /// The points.
        /// </summary>
        IReadOnlyList<IWeatherForecastPoint> Points { get; }
        /// <summary>
        /// The weather forecast response status.
        /// </summary>
        WeatherForecastResponseStatus Status { get; }
    }

    /// <summary>
    /// Interface IDeviceDetailsRequest.
    /// </summary>
    public interface IDeviceDetailsRequest : IGraphSerializable
    {
        /// <summary>
        /// The property name.
        /// </summary>
        string Name { get; }
    }

    /// <summary>
    /// Interface IDeviceDetailsResponse.
    /// </summary>
    public interface IDeviceDetailsResponse : IGraphSerializable
    {
        /// <summary>
        /// The network address information (ip and port).
        /// </summary>
        string Address { get; }
        /// <summary>
        /// The firmware definition.
        /// </summary>
        IFirmwareDefinition Firmware { get; }
        /// <summary>
        /// The firmware update date.
        /// </summary>
        long? FirmwareUpdateDate { get; }
        /// <summary>
        /// The version of installed firmware.
        /// </summary>
        string FirmwareVersion { get; }
        /// <summary>
        /// The epoch date of last reboot.
        /// </summary>
        long LastBootDate { get; }
        /// <summary>
        /// The epoch date of last contact.
        /// </summary>
        long LastHeartbeatDate { get; }
        /// <summary>
        /// The MeterValue (Ac) from last transaction update.
        /// </summary>
        ITransactionEventMeterData? LatestAcMeterValue { get; }
        /// <summary>
        /// The MeterValue (Dc) from last transaction update.
        /// </summary>
        ITransactionEventMeterData? LatestDcMeterValue { get; }
        /// <summary>
        /// The SELMELIX model.
        /// </summary>
        DeviceModel? Model { get; }
        /// <summary>
        /// The serial number.
        /// </summary>
        string SerialNumber { get; }
        /// <summary>
        /// The SELMELIX status.
        /// </summary>
        ISelmelixDeviceStatus Status { get; }
        /// <summary>
        /// The timezone.
        /// </summary>
        string TimeZone { get; }
    }

    /// <summary>
    /// Interface IDeviceTariffDefinition.
    /// </summary>
    public interface IDeviceTariffDefinition : IGraphSerializable
    {
        /// <summary>
        /// The tariff name.
        /// </summary>
        [JsonPropertyName( "name" )]
        string TariffName { get; }
        /// <summary>
        /// The tariff formatted as a tariff-xxx.
        /// </summary>
        [JsonPropertyName( "tariff" )]
        string TariffStructure { get; }
        /// <summary>
        /// The utility name.
        /// </summary>
        [JsonPropertyName( "utility" )]
        string Utility { get; }
    }

    /// <summary>
    /// Interface IDeviceTelemetryRequest.
    /// </summary>
    public interface IDeviceTelemetryRequest : IGraphSerializable
    {
        /// <summary>
        /// The property name.
        /// </summary>
        string Name { get; }
    }

    /// <summary>
    /// Interface IDigitalTwinEssState.
    /// </summary>
    public interface IDigitalTwinEssState : IGraphSerializable
    {
        /// <summary>
        /// The state of charging/discharging.
        /// </summary>
        ChargingState ChargingState { get; }
        /// <summary>
        /// The [SoC] value.
        /// </summary>
        double? SoC { get; }
    }

    /// <summary>
    /// Interface IDigitalTwinState.
    /// </summary>
    public interface IDigitalTwinState : IGraphSerializable
    {
        /// <summary>
        /// The ESS state.
        /// </summary>
        IDigitalTwinEssState EssState { get; }
        /// <summary>
        /// The AC EV state.
        /// </summary>
        IDigitalTwinTransactionState EvAcTransaction { get; }
        /// <summary>
        /// The DC EV state.
        /// </summary>
        IDigitalTwinTransactionState EvDcTransaction { get; }
        /// <summary>
        /// Whether the system should consider the grid offline at the moment or not based on ESS catchup mode logic.
        /// </summary>
        bool? IsOffGrid { get; }
    }

    /// <summary>
    /// Interface IDigitalTwinStateRequest.
    /// </summary>
    public interface IDigitalTwinStateRequest : IGraphSerializable
    {
        /// <summary>
        /// The property name.
        /// </summary>
        string Name { get; }
    }

    /// <summary>
    /// Interface IDigitalTwinStateResponse.
    /// </summary>
    public interface IDigitalTwinStateResponse : IGraphSerializable
    {
        /// <summary>
        /// The state.
        /// </summary>
        IDigitalTwinState State { get; }
    }

    /// <summary>
    /// Interface IDigitalTwinTransactionState.
    /// </summary>
    public interface IDigitalTwinTransactionState : IGraphSerializable
    {
        /// <summary>
        /// Whether the transaction is active or not.
        /// </summary>
        bool IsActive { get; }
        /// <summary>
        /// The [SoC] value.
        /// </summary>
        double? SoC { get; }
    }

    /// <summary>
    /// Interface IEnergyReadingsType.
    /// </summary>
    public interface IEnergyReadingsType : IGraphSerializable
    {
        /// <summary>
        /// The In.
        /// </summary>
        double? In { get; }
        /// <summary>
        /// The Out.
        /// </summary>
        double? Out { get; }
    }

    /// <summary>
    /// Interface IEvAvailabilityForecastModel.
    /// </summary>
    public interface IEvAvailabilityForecastModel : IGraphSerializable
    {
        /// <summary>
        /// The session identifier.
        /// UTC timestamp in seconds joined the forecast model and forecast results.
        /// </summary>
        long Timestamp { get; }
        /// <summary>
        /// Availability forecast over time.
        /// </summary>
        IReadOnlyList<IEvAvailabilityForecastPoint> Forecast { get; }
    }

    /// <summary>
    /// Interface IEvAvailabilityForecastPoint.
    /// </summary>
    public interface IEvAvailabilityForecastPoint : IGraphSerializable
    {
        /// <summary>
        /// The timestamp.
        /// </summary>
        long Timestamp { get; }
        /// <summary>
        /// The forecasted availability.
        /// </summary>
        double ForecastedAvailability { get; }
        /// <summary>
        /// The lower bound.
        /// </summary>
        double LowerBoundAvailability { get; }
        /// <summary>
        /// The upper bound.
        /// </summary>
        double UpperBoundAvailability { get; }
    }

    /// <summary>
    /// Interface IEvStatus.
    /// </summary>
    public interface IEvStatus : ISubsystemStatus
    {
        /// <summary>
        /// The charging state.
        /// </summary>
        [JsonPropertyName( "state" )]
        ChargingState? ChargingState { get; }
    }

    /// <summary>
    /// Interface IEventAction.
    /// </summary>
    public interface IEventAction : IGraphSerializable
    {
        /// <summary>
        /// The event category.
        /// </summary>
        EventCategory Category { get; }
        /// <summary>
        /// The event action.
        /// </summary>
        EventActionType Type { get; }
        /// <summary>
        /// The action value.
        /// </summary>
        string Value { get; }
    }

    /// <summary>
    /// Interface IEventType.
    /// </summary>
    public interface IEventType : IGraphSerializable
    {
        /// <summary>
        /// The list of actions.
        /// </summary>
        IReadOnlyList<IEventAction> Actions { get; }
        /// <summary>
        /// The list of affected subsystems.
        /// </summary>
        [JsonPropertyName( "affected" )]
        IReadOnlyList<Subsystem> AffectedSubsystem { get; }
        /// <summary>
        /// The event code.
        /// </summary>
        string Code { get; }
        /// <summary>
        /// The description.
        /// </summary>
        ICultureInformation Description { get; }
        /// <summary>
        /// The fully detailed description.
        /// </summary>
        ICultureInformation LongDescription { get; }
        /// <summary>
        /// The fully qualified name.
        /// </summary>
        string Name { get; }
        /// <summary>
        /// The severity level.
        /// </summary>
        EventSeverityType Severity { get; }
        /// <summary>
        /// The event source.
        /// </summary>
        EventSource? Source { get; }
        /// <summary>
        /// The alarm type.
        /// </summary>
        AlarmType? AlarmType { get; }
        /// <summary>
        /// The user message.
        /// </summary>
        [JsonPropertyName( "uiMessage" )]
        ICultureInformation UIMessage { get; }
    }

    /// <summary>
    /// Interface IEventsCatalog.
    /// </summary>
    public interface IEventsCatalog : IGraphSerializable
    {
        /// <summary>
        /// The events.
        /// </summary>
        [JsonPropertyName( "events" )]
        IReadOnlyList<IEventType> Events { get; }
        /// <summary>
        /// The version.
        /// </summary>
        [JsonPropertyName( "version" )]
        int Version { get; }
    }

    /// <summary>
    /// Interface IFirmwareDefinition.
    /// </summary>
    public interface IFirmwareDefinition : IGraphSerializable
    {
        /// <summary>
        /// The current firmware version.
        /// </summary>
        string CurrentVersion { get; }
        /// <summary>
        /// The latest firmware update initiation time.
        /// </summary>
        [JsonPropertyName( "firmwareUpdateDate" )]
        long? FirmwareUpdateDate { get; }
        /// <summary>
        /// The firmware versions.
        /// </summary>
        IReadOnlyList<IFirmwareVersion> FirmwareVersions { get; }
        /// <summary>
        /// Whether the firmware is in sync.
        /// </summary>
        bool? IsSynced { get; }
        /// <summary>
        /// The target firmware version request identifier.
        /// Per OCPP specification, this should be unique for each new uploaded request.
        /// </summary>
        long? TargetRequestId { get; }
        /// <summary>
        /// The target firmware version.
        /// </summary>
        string TargetVersion { get; }
        /// <summary>
        /// The requested target firmware installation time.
        /// </summary>
        long? TargetVersionInstallationDate { get; }
        /// <summary>
        /// The target firmware version installation progress.
        /// </summary>
        decimal? TargetVersionInstallationProgress { get; }
        /// <summary>
        /// The target firmware version uploaded time.
        /// </summary>
        long? TargetVersionRequestDate { get; }
        /// <summary>
        /// The target firmware version status.
        /// </summary>
        FirmwareStatus? TargetVersionStatus { get; }
        /// <summary>
        /// The target firmware version status update time.
        /// </summary>
        long? TargetVersionStatusUpdateDate { get; }
    }

    /// <summary>
    /// Interface IFirmwareInfo.
    /// </summary>
    public interface IFirmwareInfo : IGraphSerializable
    {
        /// <summary>
        /// The firmware URI location.
        /// </summary>
        Uri FirmwareUri { get; }
        /// <summary>
        /// The firmware filename.
        /// </summary>
        string FileName { get; }
        /// <summary>
        /// The targeted device model.
        /// </summary>
        string Model { get; }
        /// <summary>
        /// The firmware type.
        /// </summary>
        string Type { get; }
        /// <summary>
        /// The firmware version.
        /// </summary>
        string Version { get; }
    }

    /// <summary>
    /// Interface IFirmwareListRequest.
    /// </summary>
    public interface IFirmwareListRequest : IGraphSerializable
    {
        /// <summary>
        /// Filter the firmwares list to a specific targeted model.
        /// </summary>
        string? Model { get; }
        /// <summary>
        /// Filter the firmwares list to a specific type.
        /// </summary>
        string? Type { get; }
        /// <summary>
        /// Filter the firmwares list to a specific version.
        /// </summary>
        string? Version { get; }
    }

    /// <summary>
    /// Interface IFirmwareListResponse.
    /// </summary>
    public interface IFirmwareListResponse : IGraphSerializable
    {
        /// <summary>
        /// The firmwares.
        /// </summary>
        IReadOnlyList<IFirmwareInfo> Firmwares { get; }
    }

    /// <summary>
    /// Interface IFirmwareUpdateInstallationDateRequest.
    /// </summary>
    public interface IFirmwareUpdateInstallationDateRequest : IGraphSerializable
    {
        /// <summary>
        /// The installation date.
        /// </summary>
        long InstallationDate { get; }
        /// <summary>
        /// The request identifier.
        /// </summary>
        long RequestId { get; }
    }

    /// <summary>
    /// Interface IFirmwareUploadRequest.
    /// </summary>
    public interface IFirmwareUploadRequest : IGraphSerializable
    {
        /// <summary>
        /// The firmware filename.
        /// </summary>
        string FileName { get; }
        /// <summary>
        /// The targeted device model.
        /// </summary>
        string Model { get; }
        /// <summary>
        /// The firmware type.
        /// </summary>
        string Type { get; }
        /// <summary>
        /// The firmware version.
        /// </summary>
        string Version { get; }
    }

    /// <summary>
    /// Interface IFirmwareVersion.
    /// </summary>
    public interface IFirmwareVersion : IGraphSerializable
    {
        /// <summary>
        /// The firmware name.
        /// </summary>
        string Name { get; }
        /// <summary>
        /// The firmware version.
        /// </summary>
        string Version { get; }
    }

    /// <summary>
    /// Interface IForecastUpdateNotificationRequest.
    /// </summary>
    public interface IForecastUpdateNotificationRequest : IGraphSerializable
    {
        /// <summary>
        /// The timestamp
        /// </summary>
        DateTimeOffset Timestamp { get; }
    }

    /// <summary>
    /// Interface IGetVariableResult.
    /// </summary>
    public interface IGetVariableResult : IVariableResultBase
    {
        /// <summary>
        /// The result status.
        /// </summary>
        GetVariableStatus AttributeStatus { get; }
        /// <summary>
        /// The attribute value.
        /// </summary>
        string AttributeValue { get; }
    }

    /// <summary>
    /// Interface IGetVariablesRequest.
    /// </summary>
    [AddTypeDiscriminator]
    public interface IGetVariablesRequest : IGraphSerializable
    {
        /// <summary>
        /// The requested variables data.
        /// </summary>
        [JsonPropertyName( "getVariableData" )]
        IReadOnlyList<IGetVariableData> VariablesData { get; }
    }

    /// <summary>
    /// Interface IGetVariablesResponse.
    /// </summary>
    [AddTypeDiscriminator]
    public interface IGetVariablesResponse : IGraphSerializable
    {
        /// <summary>
        /// The requested variables result.
        /// </summary>
        [JsonPropertyName( "getVariableResult" )]
        IReadOnlyList<IGetVariableResult> VariablesResult { get; }
    }

    /// <summary>
    /// Interface IHesAppInstallationGetRequest.
    /// </summary>
    public interface IHesAppInstallationGetRequest : IGraphSerializable
    {
        /// <summary>
        /// Filter the resulting list to installations where associated with a specific application.
        /// </summary>
        Guid? HesAppId { get; }
    }

    /// <summary>
    /// Interface IHesAppInstallationRequest.
    /// </summary>
    public interface IHesAppInstallationRequest : IGraphSerializable
    {
        /// <summary>
        /// The HES application identifier.
        /// </summary>
        Guid HesAppId { get; }
    }

    /// <summary>
    /// Interface IHesAppInstallationSuspendRequest.
    /// </summary>
    public interface IHesAppInstallationSuspendRequest : IGraphSerializable
    {
        /// <summary>
        /// The HES application identifier.
        /// </summary>
        Guid HesAppId { get; }
        /// <summary>
        /// The reason for suspending the app.
        /// </summary>
        SuspendedReason SuspendedReason { get; }
    }

    /// <summary>
    /// Interface IHesAppInstallationUpdateRequest.
    /// </summary>
    public interface IHesAppInstallationUpdateRequest : IGraphSerializable
    {
        /// <summary>
        /// The HES application identifier.
        /// </summary>
        Guid HesAppId { get; }
        /// <summary>
        /// The configuration value.
        /// </summary>
        IApplicationConfiguration? Configuration { get; }
    }

    /// <summary>
    /// Interface ILoadForecastModel.
    /// </summary>
    public interface ILoadForecastModel : IGraphSerializable
    {
        /// <summary>
        /// The session identifier.
        /// UTC timestamp in seconds joined the forecast model and forecast results.
        /// </summary>
        long Timestamp { get; }
        /// <summary>
        /// Power forecast over time.
        /// </summary>
        IReadOnlyList<ILoadForecastPoint> Forecast { get; }
    }

    /// <summary>
    /// Interface ILoadForecastPoint.
    /// </summary>
    public interface ILoadForecastPoint : IGraphSerializable
    {
        /// <summary>
        /// The timestamp.
        /// </summary>
        long Timestamp { get; }
        /// <summary>
        /// The averaged power in [kW].
        /// </summary>
        double? Power { get; }
    }

    /// <summary>
    /// Interface IMetersInInterval.
    /// </summary>
    public interface IMetersInInterval : IGraphSerializable
    {
        /// <summary>
        /// The battery energy.
        /// </summary>
        [JsonPropertyName( "ess" )]
        IEnergyReadingsType Battery { get; }
        /// <summary>
        /// The CO2 savings.
        /// </summary>
        [JsonPropertyName( "co2saving" )]
        double? Co2Saving { get; }
        /// <summary>
        /// The energy saving.
        /// </summary>
        [JsonPropertyName( "esaving" )]
        double? EnergySaving { get; }
        /// <summary>
        /// The Ac energy.
        /// </summary>
        [JsonPropertyName( "evac" )]
        IEnergyReadingsType EVAC { get; }
        /// <summary>
        /// The Dc energy.
        /// </summary>
        [JsonPropertyName( "evdc" )]
        IEnergyReadingsType EVDC { get; }
        /// <summary>
        /// The import/export energy.
        /// </summary>
        IEnergyReadingsType Grid { get; }
        /// <summary>
        /// The home's energy consumption.
        /// </summary>
        IEnergyReadingsType Home { get; }
        /// <summary>
        /// The interval.
        /// </summary>
        int Interval { get; }
        /// <summary>
        /// The solar panels energy.
        /// </summary>
        [JsonPropertyName( "pv" )]
        IEnergyReadingsType PhotoVoltaic { get; }
    }

    /// <summary>
    /// Interface IOptimizerApplicationConfiguration.
    /// </summary>
    [ConfigurableComponentType( ConfigurableComponentType.Optimizer )]
    public interface IOptimizerApplicationConfiguration : IComponentConfiguration
    {
        /// <summary>
        /// The charging mode priority.
        /// </summary>
        [JsonPropertyName( "chargingPriority" )]
        ChargingPriority? ChargingPriority { get; }
        /// <summary>
        /// The desired depature time of the day for the EV. The desired departure time will be anchored to today's day unless the time of the day elapsed.
        /// E.g., (current depature time TOD not elapsed) => anchor = today, (current depature timeu TOD elapsed) => anchor = tomorrow.
        /// Forecast-capable devices may be able to provide the forecasted desired level at departure time based on historical data.
        /// Forecast-capable devices use this value as a fallback (should the optimizer be configured to use a specific value).
        /// </summary>
        TimeSpan? DesiredEvDcDepartureTime { get; }
        /// <summary>
        /// The desired EV (DC interface) State of Charge when the EV is plugged-in just in time for departure.
        /// Devices will comply with the value assigned at the time if the transaction.
        /// Forecast-capable devices may be able to provide a more relevant forecasted desired level based on historical data.
        /// Forecast-capable devices use this value as a fallback (should the optimizer be configured to use a specific value).
        /// </summary>
        decimal? DesiredEvDcSoC { get; }
        /// <summary>
        /// The discharging mode priority.
        /// </summary>
        [JsonPropertyName( "dischargingPriority" )]
        DischargingPriority? DischargingPriority { get; }
        /// <summary>
        /// Whether EV availability forecast should be performed or not.
        /// Forecast-capable SELMELIX feature.
        /// </summary>
        [JsonPropertyName( "evAvailabilityForecastEnabled" )]
        bool? EvAvailabilityForecastEnabled { get; }
        /// <summary>
        /// The minimum EV State of Charge (DC battery) to ensure that SELMELIX maintains at all time for backup power. Device will support up to 2 decimals.
        /// </summary>
        decimal? EvDcMinSoC { get; }
        /// <summary>
        /// Whether the device is allowed to export energy back to the grid or not.
        /// </summary>
        [JsonPropertyName( "exportingEnabled" )]
        bool? ExportingEnabled { get; }
        /// <summary>
        /// Whether the home's energy consumption forecast should be performed or not.
        /// </summary>
        [JsonPropertyName( "homeLoadForecastEnabled" )]
        bool? HomeLoadForecastEnabled { get; }
    }

    /// <summary>
    /// Interface IOwnerInfoRequest.
    /// </summary>
    public interface IOwnerInfoRequest : IGraphSerializable
    {
        /// <summary>
        /// The owner's last name.
        /// </summary>
        string Name { get; }
    }

    /// <summary>
    /// Interface IOwnerInfoResponse.
    /// </summary>
    public interface IOwnerInfoResponse : IGraphSerializable
    {
        /// <summary>
        /// The contact unique identifier (allocated by Tenant API service).
        /// </summary>
        Guid? ContactId { get; }
        /// <summary>
        /// The address unique identifier created by the Project API service.
        /// </summary>
        Guid? DeviceAddressId { get; }
        /// <summary>
        /// The device color.
        /// </summary>
        string DeviceColor { get; }
        /// <summary>
        /// The product unique identifier from the Inventory API service.
        /// </summary>
        Guid? DeviceProductId { get; }
        /// <summary>
        /// The owner's email.
        /// </summary>
        string Email { get; }
        /// <summary>
        /// The owner's last name.
        /// </summary>
        string Name { get; }
        /// <summary>
        /// The owner's phone number.
        /// </summary>
        string PhoneNumber { get; }
    }

    /// <summary>
    /// Interface IScheduledControl.
    /// </summary>
    public interface IScheduledControl : IGraphSerializable
    {
        /// <summary>
        /// The control.
        /// </summary>
        IControl Control { get; }
        /// <summary>
        /// Fixed end time.
        /// </summary>
        DateTimeOffset? End { get; }
        /// <summary>
        /// The fixed or recurrent start time.
        /// </summary>
        DateTimeOffset Start { get; }
    }

    /// <summary>
    /// Interface ISetConfigurationRequest.
    /// </summary>
    public interface ISetConfigurationRequest : IGraphSerializable
    {
        /// <summary>
        /// The configuration components.
        /// </summary>
        IReadOnlyList<IComponentConfiguration> Components { get; }
    }

    /// <summary>
    /// Interface ISetOwnerRequest.
    /// </summary>
    public interface ISetOwnerRequest : IGraphSerializable
    {
        /// <summary>
        /// The owner identifier.
        /// </summary>
        Guid OwnerId { get; }
    }

    /// <summary>
    /// Interface ISetVariableData.
    /// </summary>
    public interface ISetVariableData : IVariableDataBase
    {
        /// <summary>
        /// The attribute value.
        /// </summary>
        string AttributeValue { get; }
    }

    /// <summary>
    /// Interface ISetVariableResult.
    /// </summary>
    public interface ISetVariableResult : IVariableResultBase
    {
        /// <summary>
        /// The update status.
        /// </summary>
        SetVariableStatus AttributeStatus { get; }
    }

    /// <summary>
    /// Interface ISetVariablesRequest.
    /// </summary>
    [AddTypeDiscriminator]
    public interface ISetVariablesRequest : IGraphSerializable
    {
        /// <summary>
        /// The variables data.
        /// </summary>
        [JsonPropertyName( "setVariableData" )]
        IReadOnlyList<ISetVariableData> VariablesData { get; }
    }

    /// <summary>
    /// Interface ISetVariablesResponse.
    /// </summary>
    [AddTypeDiscriminator]
    public interface ISetVariablesResponse : IGraphSerializable
    {
        /// <summary>
        /// The variables result.
        /// </summary>
        [JsonPropertyName( "setVariableResult" )]
        IReadOnlyList<ISetVariableResult> VariablesResult { get; }
    }

    /// <summary>
    /// Interface ISolarForecastModel.
    /// </summary>
    public interface ISolarForecastModel : IGraphSerializable
    {
        /// <summary>
        /// The session identifier.
        /// UTC timestamp in seconds joined the forecast model and forecast results.
        /// </summary>
        long Timestamp { get; }
        /// <summary>
        /// Power forecast over time.
        /// </summary>
        IReadOnlyList<ISolarForecastPoint> Forecast { get; }
    }

    /// <summary>
    /// Interface ISolarForecastPoint.
    /// </summary>
    public interface ISolarForecastPoint : IGraphSerializable
    {
        /// <summary>
        /// The timestamp.
        /// </summary>
        long Timestamp { get; }
        /// <summary>
        /// The power value.
        /// </summary>
        double? Power { get; }
    }

    /// <summary>
    /// Interface ISubsystemStatus.
    /// </summary>
    public interface ISubsystemStatus : IGraphSerializable
    {
        /// <summary>
        /// Active error codes.
        /// </summary>
        [JsonPropertyName( "errors" )]
        IReadOnlyList<string> AlertCodes { get; }
    }

    /// <summary>
    /// Interface ITariffConfiguration.
    /// </summary>
    [ConfigurableComponentType( ConfigurableComponentType.Tariff )]
    public interface ITariffConfiguration : IComponentConfiguration
    {
        /// <summary>
        /// The tariff name.
        /// </summary>
        [JsonPropertyName( "name" )]
        string TariffName { get; }
        /// <summary>
        /// The configured tariff in XML format.
        /// </summary>
        [JsonPropertyName( "tariff" )]
        string TariffStructure { get; }
        /// <summary>
        /// The Selmelix notation of the selected utility.
        /// </summary>
        [JsonPropertyName( "utility" )]
        string Utility { get; }
        /// <summary>
        /// The configured meter nametag. If missing, it will resolve to the currently associated home meter.
        /// </summary>
        [JsonPropertyName( "meter" )]
        string MeterId { get; }
    }

    /// <summary>
    /// Interface ITelemetryData.
    /// </summary>
    public interface ITelemetryData : IGraphSerializable
    {
        /// <summary>
        /// The automatic transfer switch metrics.
        /// </summary>
        [JsonPropertyName( "ats" )]
        IAutomaticTransferSwitch AutomaticTransferSwitch { get; }
        /// <summary>
        /// The SELMELIX device status.
        /// </summary>
        [JsonPropertyName( "selmelix" )]
        ISelmelixTelemetry Selmelix { get; }
        /// <summary>
        /// The home energy monitor status.
        /// </summary>
        [JsonPropertyName( "hem" )]
        IHomeEnergyMonitor HomeEnergyMonitor { get; }
        /// <summary>
        /// The home's load consumption.
        /// </summary>
        [JsonPropertyName( "home" )]
        IHomeLoadMonitor HomeLoadMonitor { get; }
        /// <summary>
        /// The software details.
        /// </summary>
        [JsonPropertyName( "s" )]
        DeviceStatus Status { get; }
    }

    /// <summary>
    /// Interface ITelemetrySampledValue.
    /// </summary>
    public interface ITelemetrySampledValue : IGraphSerializable
    {
        /// <summary>
        /// The location.
        /// </summary>
        Location? Location { get; }
        /// <summary>
        /// The measurand type.
        /// </summary>
        Measurand? Measurand { get; }
        /// <summary>
        /// The power supply phase.
        /// </summary>
        Phase? Phase { get; }
        /// <summary>
        /// The value.
        /// </summary>
        decimal Value { get; }
    }

    /// <summary>
    /// Interface ITransactionDefinition.
    /// </summary>
    public interface ITransactionDefinition : IGraphSerializable
    {
        /// <summary>
        /// The ending date/time.
        /// </summary>
        [JsonPropertyName( "end" )]
        long EndDate { get; }
        /// <summary>
        /// The transaction identifier.
        /// </summary>
        string Id { get; }
        /// <summary>
        /// The transaction phases.
        /// </summary>
        IReadOnlyList<IPhaseDefinition> Phases { get; }
        /// <summary>
        /// The starting date/time.
        /// </summary>
        [JsonPropertyName( "start" )]
        long StartDate { get; }
        /// <summary>
        /// The state.
        /// </summary>
        TransactionChargingState? State { get; }
        /// <summary>
        /// The stopped reason.
        /// </summary>
        [JsonPropertyName( "reason" )]
        StoppedReason? StoppedReason { get; }
        /// <summary>
        /// The transaction type.
        /// </summary>
        TransactionType TransactionType { get; }
    }

    /// <summary>
    /// Interface ITransactionEventMeterData.
    /// </summary>
    public interface ITransactionEventMeterData : IGraphSerializable
    {
        /// <summary>
        /// The charging state of the transaction.
        /// </summary>
        EvChargingState? ChargingState { get; }
        /// <summary>
        /// The current phase start date.
        /// </summary>
        DateTimeOffset? PhaseStartDate { get; }
        /// <summary>
        /// The transaction's energy readings.
        /// </summary>
        IReadOnlyList<IMeterValueType> MeterValues { get; }
        /// <summary>
        /// The transaction's start date.
        /// </summary>
        DateTimeOffset? StartDate { get; }
        /// <summary>
        /// The transaction identifier.
        /// </summary>
        string TransactionId { get; }
        /// <summary>
        /// The date when the data was captured.
        /// </summary>
        DateTimeOffset TransactionTimestamp { get; }
        /// <summary>
        /// The transaction type of the meter value (AC/DC).
        /// </summary>
        TransactionType TransactionType { get; }
    }

    /// <summary>
    /// Interface ITriggerSource.
    /// </summary>
    public interface ITriggerSource : IGraphSerializable
    {
        /// <summary>
        /// The source identifier.
        /// </summary>
        string Id { get; }
        /// <summary>
        /// The source type.
        /// </summary>
        TriggerSourceType SourceType { get; }
    }

    /// <summary>
    /// Interface IVariable.
    /// </summary>
    public interface IVariable : IGraphSerializable
    {
        /// <summary>
        /// The variable's name.
        /// </summary>
        string Name { get; }
        /// <summary>
        /// The variable's instance.
        /// </summary>
        string? Instance { get; }
    }

    /// <summary>
    /// Interface IVariableDataBase.
    /// </summary>
    public interface IVariableDataBase : IGraphSerializable
    {
        /// <summary>
        /// The variable attribute type.
        /// </summary>
        [JsonPropertyName( "attributeType" )]
        VariableAttribute? Attribute { get; }
        /// <summary>
        /// The component.
        /// </summary>
        IComponent Component { get; }
        /// <summary>
        /// The variable.
        /// </summary>
        IVariable Variable { get; }
    }

    /// <summary>
    /// Interface IVariableResultBase.
    /// </summary>
    public interface IVariableResultBase : IGraphSerializable
    {
        /// <summary>
        /// The variable attribute type.
        /// </summary>
        [JsonPropertyName( "attributeType" )]
        VariableAttribute? Attribute { get; }
        /// <summary>
        /// The component.
        /// </summary>
        IComponent Component { get; }
        /// <summary>
        /// The variable.
        /// </summary>
        IVariable Variable { get; }
    }
}
