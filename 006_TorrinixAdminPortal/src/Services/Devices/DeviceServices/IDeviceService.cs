using Torrinix.Actors.Authorization;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Services.Base;
using Torrinix.Graph.Responses;

namespace Torrinix.AdminPortal.Services.Devices.DeviceServices
{
    using EventFilter = Torrinix.AdminPortal.Models.Filters.EventFilter;
    using Control = Torrinix.AdminPortal.Models.Control;
    /// <summary>
    /// Scoped service for one device's activity log, controls, alarms, telemetry and charging
    /// sessions.
    /// </summary>
    public interface IDeviceService : IScopedService
    {
        #region Activity Logs

        /// <summary>
        /// Adds an activity to a certain device
        /// </summary>
        /// <param name="activity"></param>
        /// <returns></returns>
        Task<bool> AddActivityAsync(Models.DeviceActivity activity);

        /// <summary>
        /// Delete an activity log
        /// </summary>
        /// <param name="activity"></param>
        /// <returns></returns>
        Task<bool> DeleteActivityLogAsync(DeviceActivity activity);

        /// <summary>
        /// Gets the activities for a certain device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="activityLogFilter"></param>
        /// <returns></returns>
        Task<PagedResult<DeviceActivity>> GetActivitiesByDeviceIdAsync(Guid deviceId, DeviceActivityFilter activityLogFilter);

        /// <summary>
        /// Update an activity log
        /// </summary>
        /// <param name="activity"></param>
        /// <returns></returns>

        Task<bool> UpdateActivityAsync(DeviceActivity activity);

        #endregion

        #region Control

        /// <summary>
        /// Gets a certain control information
        /// </summary>
        /// <param name="id"></param>
        /// <param name="controlId"></param>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        Task<Control> GetControlByIdAsync(Guid id, string controlId, string timeZone);

        /// <summary>
        /// Gets all controls defined to a device
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<Control>> GetControlsAsync(Guid deviceId, string timeZone);

        /// <summary>
        /// Insert new Control
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="controlSend"></param>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        Task<IControlStatus> SendControlAsync(Guid deviceId, ControlToSend controlSend, string timeZone = "America/Toronto");

        /// <summary>
        /// Cancels the control
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="controlId"></param>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        Task<IControlStatus> CancelControlAsync(Guid deviceId, string controlId, string timeZone);

        /// <summary>
        /// Get all scheduled controls of a device
        /// </summary>
        /// <param name="id"></param>
        /// <param name="timeWindow"></param>
        /// <returns></returns>
        Task<List<Control>> GetScheduledControlsAsync(Guid id, TimeWindowEnum timeWindow = TimeWindowEnum.WholeDay);
        #endregion

        /// <summary>
        /// Change the operational status availability
        /// </summary>
        /// <param name="id"></param>
        /// <param name="operationalStatus"></param>
        /// <returns></returns>
        Task ChangeAvailabilityAsync(Guid id, OperationalStatus operationalStatus);

        /// <summary>
        /// Get a list of devices with its statuses
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="toExclude">List of devices id to exclude from list</param>
        /// <returns></returns>
        Task<IEnumerable<Device>> GetAllAsync(DeviceFilter? filter = null, HashSet<Guid>? toExclude = null);

        /// <summary>
        /// Returns null when no owner information comes back for the device.
        /// </summary>
        Task<IOwnerInfoResponse?> GetCustomerInformationAsync(Guid id);

        /// <summary>
        /// Get logs from a device between the start and end dates
        /// </summary>
        /// <param name="id"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        Task<byte[]?> GetSelmelixLogsAsync(Guid id, DateTimeOffset startDate, DateTimeOffset endDate, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get device details
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        Task<DeviceDetail> GetDeviceDetailsAsync(Guid deviceId, string culture);

        /// <summary>
        /// Returns null when no roles come back for the user on the device.
        /// </summary>
        Task<IEnumerable<RoleQualifier>?> GetDeviceUserRolesAsync(Guid id);

        /// <summary>
        /// subsystem chooses which part of the device is reset.
        /// </summary>
        Task<ISelmelixResetResponse?> RebootDeviceAsync(Guid id, ResetSubsystemType subsystem);

        /// <summary>
        /// Gets a map containing the list of active alarms relative to a device    
        /// </summary>
        /// <param name="selmelixDeviceStatus"></param>
        /// <param name="culture"></param>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        Task<List<ActiveAlarm>> GetActiveAlarmsByCodesAsync(ISelmelixDeviceStatus selmelixDeviceStatus, string culture, Guid deviceId);

        /// <summary>
        /// Gets events tech code details from remote source
        /// </summary>
        /// <returns></returns>
        Task GetEventsTechCodeDetailsAsync();

        /// <summary>
        /// Get all events that happened and were registered
        /// </summary>
        /// <param name="id"></param>
        /// <param name="filter"></param>
        /// <param name="alertCode"></param>
        /// <returns></returns>
        Task<PagedResult<IEventData>?> GetPagedEventsAsync(
            Guid id,
            EventFilter filter,
            Dictionary<string, AlarmInformation> alertCode);

        /// <summary>
        /// Gets the digital twin model state according to the configuration (Live information)
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        Task<DigitalTwinState?> GetDigitalTwinStateAsync(Guid deviceId);

        /// <summary>
        /// Sends a changed twin state to the device and returns the state that results, or null
        /// when none comes back.
        /// </summary>
        Task<DigitalTwinState?> AlterDigitalTwinStateAsync(Guid deviceId, DigitalTwinState digitalTwinState);

        /// <summary>
        /// Gets the telemetry of a device that is registered on Database as online
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<ISelmelixDeviceTelemetryView?> GetDeviceTelemetryAsync(Guid id);

        /// <summary>
        /// Get the charging sessions history
        /// </summary>
        /// <param name="id"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        Task<PagedResult<TransactionDefinition>?> GetSessionHistoryAsync(Guid id, TransactionsFilter filter);

        /// <summary>
        /// Reset and start new session
        /// </summary>
        /// <param name="id"></param>
        /// <param name="chargingMode"></param>
        /// <param name="targetType"></param>
        /// <param name="sessionIdActive"></param>
        /// <returns></returns>
        Task<RequestStartStopStatus> ResetPhaseAsync(
            Guid id,
            ChargingModeType chargingMode,
            ChargingTargetType targetType,
            string sessionIdActive);

        /// <summary>
        /// Start a new session phase
        /// </summary>
        /// <param name="id"></param>
        /// <param name="chargingMode"></param>
        /// <param name="targetType"></param>
        /// <returns></returns>
        Task<RequestStartStopStatus> StartPhaseAsync(Guid id, ChargingModeType chargingMode, ChargingTargetType targetType);

        /// <summary>
        /// Stop charging phase
        /// </summary>
        /// <param name="id"></param>
        /// <param name="targetType"></param>
        /// <param name="sessionIdActive"></param>
        /// <returns></returns>
        Task<RequestStartStopStatus> StopPhaseAsync(Guid id, ChargingTargetType targetType, string sessionIdActive);

        /// <summary>
        /// Forced triggers the device to send Fast pace telemetry
        /// </summary>
        /// <returns></returns>
        Task TriggerFrequentAsync(Guid id);

        /// <summary>
        /// Writes the meter data onto the given detail for one transaction type; the detail is
        /// changed directly and nothing is returned.
        /// </summary>
        void UpdateLatestMeterValueOfTransaction(DeviceDetail detail, ITransactionEventMeterData transactionEventMeterData, TransactionType type);
    }
}
