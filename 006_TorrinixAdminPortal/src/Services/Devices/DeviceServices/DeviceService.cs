/*
 * Connects the admin portal to Selmelix devices through an authenticated graph client. It covers
 * activity logs, controls and schedules, device details and alarms, events, telemetry, digital
 * twin state, sessions, phase start and stop, reboot and availability. Most members follow one
 * pattern: authenticate, call the device or installation endpoint, and on any exception
 * re-authenticate after a connection error, publish an ErrorEvent and return an empty or rejected
 * fallback instead of throwing. Fetched data is shared through the data store under path-like keys
 * such as "/Controls/{id}" with short spans, and control writes evict those keys. Only detail
 * loading takes the semaphore, and alarm lookup fills the shared AppStorage event catalog lazily.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Torrinix.Actors.Authorization;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Activities;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Services.App;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.Store;
using Torrinix.AdminPortal.Services.Base;
using Torrinix.AdminPortal.Services.DataStore;
using Torrinix.AdminPortal.Utils.Extensions;
using Torrinix.Graph;
using Torrinix.Graph.Responses;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Control = Torrinix.AdminPortal.Models.Control;
using EventFilter = Torrinix.AdminPortal.Models.Filters.EventFilter;

namespace Torrinix.AdminPortal.Services.Devices.DeviceServices;

/// <summary>
/// Scoped service that keeps injected stores for the lifetime of its scope; disposing it releases
/// the semaphore used by detail loading.
/// </summary>
public sealed class DeviceService : SelmelixService, IDeviceService, IScopedService, IDisposable {
    private bool disposed;
    private readonly IDataStoreService dataStoreService;
    private readonly IDeviceStatusStore deviceStatusStore;
    private readonly IMeterValueStore meterValueStore;
    private readonly IAppService appService;
    /// <summary>
    /// A count of 1 makes this an async mutex. GetDeviceDetailsAsync is its only user, so
    /// concurrent detail loads on one instance run one at a time. The cached fetch and the meter
    /// and status store initialization therefore never interleave.
    /// </summary>
    private readonly SemaphoreSlim asyncLock = new( 1 );

    /// <summary>
    /// Only the data store arrives as a parameter; the other stores are resolved here with
    /// GetRequiredService, which throws when a registration is missing, so that fails at
    /// construction rather than on first use.
    /// </summary>
    public DeviceService( IServiceProvider serviceProvider, IDataStoreService dataStoreService ) : base( serviceProvider ) {
        this.dataStoreService = dataStoreService;
        this.meterValueStore = serviceProvider.GetRequiredService<IMeterValueStore>();
        this.deviceStatusStore = serviceProvider.GetRequiredService<IDeviceStatusStore>();
        this.appService = serviceProvider.GetRequiredService<IAppService>();
    }

    /// <summary>
    /// Returns the backend's boolean result. Any failure yields false after publishing an error
    /// event, so callers cannot tell a backend refusal from an exception.
    /// </summary>
    public async Task<bool> AddActivityAsync( DeviceActivity activity ) {
        try {
            var graphClient = await this.AuthenticateAsync();
            var createdById = activity.CreatedById.ToString();
            // The creation time is the current Unix time in seconds, sent as text. The delete and
            // lookup calls below address an entry by the text of CreatedOn together with its
            // category.
            var diagnosticLogData = new SelmelixActivityLogData( createdById, DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString(), activity.ActivityCategory, activity.Description, activity.Title, null, activity.CreatedBy );
            return await graphClient.Devices.Selmelix[activity.DeviceId].Request()
                                    .AddSelmelixActivityAsync( diagnosticLogData ).ConfigureAwait( false );
        }
        catch ( Exception e ) {
            // Shared error path: a connection failure triggers re-authentication so the next call
            // starts with a fresh client. The exception is then published and swallowed.
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e } );

            return false;
        }
    }

    /// <summary>
    /// Removes one log entry, identified by the CreatedOn text plus the activity category rather
    /// than by an id. Returns false on failure.
    /// </summary>
    public async Task<bool> DeleteActivityLogAsync( DeviceActivity activity ) {
        try {
            var graphClient = await this.AuthenticateAsync();
            return await graphClient.Devices.Selmelix[activity.DeviceId].Request()
                                    .DeleteSelmelixActivityAsync( activity.CreatedOn.ToString(), activity.ActivityCategory ).ConfigureAwait( false );
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e } );

            return false;
        }
    }

    /// <summary>
    /// Copies the portal filter onto the graph filter. Paging uses RowsPerPage as page size and the
    /// opaque continuation token from the previous page.
    /// </summary>
    public async Task<PagedResult<DeviceActivity>> GetActivitiesByDeviceIdAsync( Guid deviceId, DeviceActivityFilter activityLogFilter ) {
        try {
            var graphClient = await this.AuthenticateAsync();

            // If CreatedOn is a nullable without a value, its ToString is an empty string, so the
            // filter sends null instead of an empty value.
            var filter = new SelmelixActivityLogFilter {
                CreatedOn = !string.IsNullOrEmpty( activityLogFilter.CreatedOn.ToString() ) ? activityLogFilter.CreatedOn.ToString() : null,
                SelmelixActivityLogCategory = activityLogFilter.SelmelixActivityLogCategory,
                Title = activityLogFilter.Title,
                FromDate = activityLogFilter.FromDate,
                ToDate = activityLogFilter.ToDate,
                CreatedBy = activityLogFilter.CreatedBy,
                PageSize = activityLogFilter.RowsPerPage,
                ContinuationToken = activityLogFilter.Token
            };

            var result = await graphClient.Devices.Selmelix[deviceId].Request()
                                          .GetSelmelixActivitiesAsync( filter ).ConfigureAwait( false );

            // AutoMapper turns the graph page, including its continuation token if the mapping
            // carries it, into the portal's PagedResult.
            return this.Mapper.Map<PagedResult<DeviceActivity>>( result );
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e } );

            // On failure callers get an empty page instead of null, so list bindings can iterate
            // without a null check.
            return new PagedResult<DeviceActivity>( Enumerable.Empty<DeviceActivity>() );
        }
    }

    /// <summary>
    /// Read-modify-write: the stored entry is fetched first, and only Title, Description and
    /// CreatedBy are replaced. Every other field of the stored record is sent back unchanged.
    /// </summary>
    public async Task<bool> UpdateActivityAsync( DeviceActivity activity ) {
        try {
            var graphClient = await this.AuthenticateAsync();

            // GetActivityLogAsync swallows its own errors and returns null, so a failed lookup
            // lands in the false branch below after its own error event.
            var currentActivityLog = await this.GetActivityLogAsync( activity );
            if ( currentActivityLog != null ) {
                // The with expression copies the record, keeping the original creation time and
                // category that identify the entry on the backend.
                var diagnosticLogData = currentActivityLog with { Title = activity.Title, Description = activity.Description, CreatedBy = activity.CreatedBy };
                return await graphClient.Devices.Selmelix[activity.DeviceId].Request()
                                        .UpdateSelmelixActivityAsync( diagnosticLogData ).ConfigureAwait( false );
            }

            return false;
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e } );

            return false;
        }
    }

    /// <summary>
    /// Single-entry lookup by CreatedOn text and category; returns null on any failure.
    /// </summary>
    private async Task<SelmelixActivityLogData> GetActivityLogAsync( DeviceActivity activity ) {
        try {
            var graphClient = await this.AuthenticateAsync();
            return await graphClient.Devices.Selmelix[activity.DeviceId].Request()
                                    .GetSelmelixActivityAsync( activity.CreatedOn.ToString(), activity.ActivityCategory ).ConfigureAwait( false );
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e } );

            return null;
        }
    }

    /// <summary>
    /// Cancels a control by sending a new status for it. If the control's Description names one of
    /// the device's control providers, an EventCancelled status goes through that application's
    /// installation. Otherwise a Failure status is sent directly to the device grain. Both cache
    /// keys for the device are cleared afterwards.
    /// </summary>
    public async Task<IControlStatus> CancelControlAsync( Guid deviceId, string controlId, string timeZone ) {
        try {
            var graphClient = await this.AuthenticateAsync();

            // Uses the same key as GetControlsByDeviceIdAsync but reads the cached list directly,
            // without the end-date expiry check. Only a cache miss causes a fetch.
            if ( !this.dataStoreService.TryGetValue( $"/Controls/{deviceId}", out IEnumerable<IControl> controlsDataStore ) ) {
                controlsDataStore = (await this.GetControlsByDeviceIdAsync( deviceId )).ToList();
            }

            var existingControl = controlsDataStore.FirstOrDefault( c => c.Id.Equals( controlId ) );

            if ( existingControl == null ) {
                // An unknown id returns a Failure status with update time 0 and never contacts the
                // backend.
                return new ControlStatus( 0, controlId, ControlEventStatus.Failure );
            }

            var controlProviders = await this.appService.GetControlProviderAsync( deviceId );

            // Matching is exact and case-sensitive on the provider Name. A null Description always
            // takes the device-grain branch.
            var isEstablishedApplication = existingControl.Description != null && controlProviders.Any( a => a.Name == existingControl.Description );

            var updatedControl = isEstablishedApplication ? ControlEventStatus.EventCancelled : ControlEventStatus.Failure;
            var now = DateTimeOffset.UtcNow;

            // lastUpdateTime and creationTime both come from the same captured instant, so the
            // status and the control carry identical seconds.
            var lastUpdateTime = now.ToUnixTimeSeconds();
            var status = new ControlStatus( lastUpdateTime, existingControl.Id, updatedControl,
                                            controlId: existingControl.Id );

            var creationTime = now.ToUnixTimeSeconds();
            // Positional constructor arguments: the customer text, the control's own Id as
            // provider and request type 1 are passed as they stand; the remaining slots are null
            // apart from the status.
            var customer = "TorrinixCli";
            var provider = existingControl.Id;
            var requestType = 1;

            IControlStatus response = null;
            if ( isEstablishedApplication ) {
                var installation = await this.appService.GetInstallationByApplicationNameAsync(deviceId, existingControl.Description);

                // If no installation is found, response stays null but the caches below are still
                // cleared.
                if ( installation != null ) {
                    var control = new Actors.Devices.Selmelix.Controls.Control( creationTime, customer, provider, requestType, null, null,
                                                                             null, null, null,
                                                                             null, status );
                    response = await graphClient.HesApplicatiosInstallations[installation.Id].Request().SendControlAsync( control );
                }
            }
            else {
                var control = new Actors.Devices.Selmelix.Controls.Control( creationTime, customer, provider, requestType, null, null, null, null, null, null,
                                                                         status );
                response = await graphClient.Devices.Selmelix[ deviceId ].Request().SendGrainControlAsync( control ).ConfigureAwait( false );
            }

            // Both keys are evicted on every path that reaches here, so the next control list and
            // schedule reads go back to the backend.
            this.dataStoreService.Remove( $"/Controls/{deviceId}" );
            this.dataStoreService.Remove( $"/scheduledControls/{deviceId}" );
            return response;
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e } );

            return null;
        }
    }

    /// <summary>
    /// No try block of its own: GetControlsByDeviceIdAsync already returns an empty sequence on
    /// failure, which turns into a null result here.
    /// </summary>
    public async Task<Control> GetControlByIdAsync( Guid id, string controlId, string timeZone ) {
        var controls = await this.GetControlsByDeviceIdAsync( id );

        if ( !controls.Any() ) {
            return null;
        }

        // The as cast keeps only the concrete actor Control type; any other IControl
        // implementation with a matching Id also yields null.
        var currentControl = controls.FirstOrDefault( c => c.Id == controlId ) as Actors.Devices.Selmelix.Controls.Control;

        if ( currentControl == null ) {
            return null;
        }

        // Mapping does not fill the UI start and end dates, so UpdateControlDetails derives them
        // from the source control.
        var control = this.Mapper.Map<IControl, Control>( currentControl );
        UpdateControlDetails( control, currentControl );

        return control;
    }

    public async Task<IEnumerable<Control>> GetControlsAsync( Guid deviceId, string timeZone ) {
        var controls = await this.GetControlsByDeviceIdAsync( deviceId );

        if ( !controls.Any() ) {
            return Enumerable.Empty<Control>();
        }

        // Maps the whole list, then fills UI dates on each mapped item in place. Each item is
        // paired with its source by Id; with duplicate Ids, every duplicate takes the dates of the
        // first source.
        var controlsMapped = this.Mapper.Map<IEnumerable<Control>>( controls );
        foreach ( var item in controlsMapped ) {
            var currentControl = controls.First( c => c.Id == item.Id );
            UpdateControlDetails( item, currentControl );
        }

        return controlsMapped;
    }

    /// <summary>
    /// Window runs from the start of the current UTC hour for timeWindow hours. For example, at
    /// 14:37 UTC with a window value of 6, it runs from 14:00 to 20:00. Schedule entries are
    /// clipped to that span.
    /// </summary>
    public async Task<List<Control>> GetScheduledControlsAsync( Guid id, TimeWindowEnum timeWindow = TimeWindowEnum.WholeDay ) {
        try {
            var graphClient = await this.AuthenticateAsync();

            var originalTime = DateTime.UtcNow;
            var startTimeUtc = new DateTime(originalTime.Year, originalTime.Month, originalTime.Day, originalTime.Hour, 0, 0, DateTimeKind.Utc);
            var endTimeUtc = startTimeUtc.AddHours( (int)timeWindow );

            var cacheKey = $"/scheduledControls/{id}";
            // Only the first entry in cached order is checked. If it already ended, the whole
            // cached schedule is dropped and refetched.
            if ( this.dataStoreService.TryGetValue( cacheKey, out IReadOnlyList<IScheduledControl> cacheControls ) &&
                 cacheControls.Any() &&
                 cacheControls.First().End.ToDateTime() < DateTime.UtcNow ) {
                this.dataStoreService.Remove( cacheKey );
            }

            // A full 24 hours from the hour start is always requested, whatever timeWindow is, and
            // narrowed afterwards. The factory is handed to GetOrUpdate with a three-second span.
            var controls = await this.dataStoreService.GetOrUpdate( cacheKey, async () =>
                                                                        await graphClient.Devices.Selmelix[id].Request()
                                                                                         .GetCompositeScheduleAsync( startTimeUtc, startTimeUtc.AddHours( 24 ) ).ConfigureAwait( false ),
                                                                    TimeSpan.FromSeconds( 3 ) );


            // Sorting by Start before mapping makes result[0] the earliest entry and the last
            // filtered entry the latest-starting one, which the clamps below rely on.
            var result = controls != null ? this.Mapper.Map<List<Control>>( controls.OrderBy( x => x.Start.UtcDateTime ).ToList() ) : new List<Control>();
            if ( !result.Any() ) return result;

            // An entry that began before the window start is shown as starting at the hour start.
            // For example, an entry from 13:30 with the window at 14:00 shows from 14:00.
            if ( result[0].StartDateUtcUi < startTimeUtc ) {
                result[0].StartDateUtcUi = startTimeUtc;
            }

            // Entries starting at or after the window end are dropped. The last remaining one is
            // cut at the end, so an entry from 19:00 to 21:00 in a 14:00–20:00 window shows as
            // 19:00–20:00.
            var filteredControls = result.Where( x => x.StartDateUtcUi < endTimeUtc ).ToList();
            if ( filteredControls.Any() && filteredControls[^1].EndDateUtcUi > endTimeUtc ) {
                filteredControls[^1].EndDateUtcUi = endTimeUtc;
            }

            return filteredControls;
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e } );

            return new List<Control>();
        }
    }

    /// <summary>
    /// Sends a new control through the provider's installation. Without a provider or installation
    /// it returns null at once, with no backend call and no error event. Start and end are read as
    /// wall-clock times in timeZone.
    /// </summary>
    public async Task<IControlStatus> SendControlAsync( Guid deviceId, ControlToSend controlSend, string timeZone = "America/Toronto" ) {
        var installation = controlSend.Provider?.Installation;
        if ( installation == null ) {
            return null;
        }

        try {
            var graphClient = await this.AuthenticateAsync();

            var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

            var utcStartTime = controlSend.StartDateTime.ToUtcDateUnix(timeZone);
            var utcEndTime = controlSend.EndDateTime.ToUtcDateUnix(timeZone);

            // Interval takes the duration first, then the start, both in Unix seconds. For
            // example, a 10:00–12:00 request gives a duration of 7200 from the 10:00 start.
            var interval = new Interval( (int)(utcEndTime - utcStartTime), (int)utcStartTime );

            // A single parameter whose name and type are both the restriction type's name. The
            // value is formatted with the invariant culture, so the decimal separator is a dot in
            // every locale.
            var parameters = new List<Parameter> {
                new( controlSend.RestrictionType.ToString(), controlSend.RestrictionType.ToString(), controlSend.Value.ToString(System.Globalization.CultureInfo.InvariantCulture), null )
            };

            // The provider slot gets the current Unix seconds as text, the priority enum is cast
            // to int, and the provider's Name fills the description position that
            // CancelControlAsync later matches against control providers.
            var control = new Actors.Devices.Selmelix.Controls.Control( now, "TorrinixCli", now.ToString(), (int)controlSend.Priority, null, null,
                                                                     controlSend.Provider.Name, interval, null, parameters, null );

            var response = await graphClient.HesApplicatiosInstallations[ installation.Id].Request().SendControlAsync( control );
            // Only the control list is evicted here; the cached schedule stays until its
            // three-second span or its expiry check clears it.
            this.dataStoreService.Remove( $"/Controls/{deviceId}" );

            return response;
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            // DisplaySnack is set, so a failed send is surfaced to the user and not only logged.
            this.EventbusService.Publish( new ErrorEvent() { Ex = e, DisplaySnack = true } );

            return null;
        }
    }

    /// <summary>
    /// End is Start plus Duration in Unix seconds. For example, Start 3600 and Duration 1800 give
    /// epoch plus 5400 seconds, 01:30. DateTimeOffset.DateTime keeps that UTC clock value with an
    /// unspecified kind. A control without an interval ends "now" in local time.
    /// </summary>
    private static DateTime GetEndDate( IControl currentControl ) {
        return currentControl.Interval == null
            ? DateTime.Now
            : DateTimeOffset.FromUnixTimeSeconds( currentControl.Interval.Start + currentControl.Interval.Duration ).DateTime;
    }

    /// <summary>
    /// Default controls run from their creation time to DateTime.MaxValue, so they have no end.
    /// Other controls use their interval, or local now when there is none.
    /// </summary>
    private static void UpdateControlDetails( Control control, IControl currentControl ) {
        control.StartDateUtcUi = control.IsDefault
            ? DateTimeOffset.FromUnixTimeSeconds( currentControl.CreationTime ).DateTime
            : currentControl.Interval == null
                ? DateTime.Now
                : DateTimeOffset.FromUnixTimeSeconds( currentControl.Interval.Start ).DateTime;

        control.EndDateUtcUi = control.IsDefault ? DateTime.MaxValue : GetEndDate( currentControl );
    }

    #region Admin Portal Control
    /// <summary>
    /// Cached control list for a device. The cache is dropped and refetched when any cached
    /// control's end date lies before the current UTC time, so a single expired control forces a
    /// full reload.
    /// </summary>
    private async Task<IEnumerable<IControl>> GetControlsByDeviceIdAsync( Guid id ) {
        try {
            var cacheKey = $"/Controls/{id}";

            var graphClient = await this.AuthenticateAsync();

            if ( this.dataStoreService.TryGetValue( cacheKey, out IEnumerable<IControl> cacheControl ) ) {
                var isExpired = cacheControl.Any( c => GetEndDate( c ) < DateTime.UtcNow );
                if ( isExpired ) {
                    this.dataStoreService.Remove( cacheKey );
                }
            }

            // The factory is handed to GetOrUpdate under the same key with a three-second span.
            var controls = await this.dataStoreService.GetOrUpdate( cacheKey, async () =>
                                                                        await graphClient.Devices.Selmelix[id].Request()
                                                                                         .GetControlsAsync().ConfigureAwait( false ),
                                                                    TimeSpan.FromSeconds( 3 ) );

            // A null backend result and any failure both become an empty sequence, so callers
            // never receive null.
            return controls ?? Enumerable.Empty<IControl>();
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e, SendToAppInsight = true } );

            return Enumerable.Empty<IControl>();
        }
    }
    #endregion

    /// <summary>
    /// Idempotent: the flag makes repeated calls skip the semaphore disposal.
    /// </summary>
    public void Dispose() {
        if ( this.disposed ) return;

        this.asyncLock.Dispose();
        this.disposed = true;
    }

    /// <summary>
    /// Has no return value; the outcome reaches the UI only through events. Accepted publishes an
    /// info event that is not sent to insights, and any other status publishes a visible error.
    /// </summary>
    public async Task ChangeAvailabilityAsync( Guid id, OperationalStatus operationalStatus ) {
        try {
            var graphClient = await this.AuthenticateAsync();
            var changeAvailability = new ChangeAvailabilityRequest( 1, operationalStatus );
            var response = await graphClient.Devices.Selmelix[id].Request()
                                            .ChangeAvailabilityRequestAsync( changeAvailability ).ConfigureAwait( false );

            if ( response.Status == ChangeAvailabilityStatus.Accepted ) {
                this.EventbusService.Publish( new InfoEvent() { Message = "Change Availability Request accepted.", SendToAppInsights = false } );
            }
            else {
                this.EventbusService.Publish( new ErrorEvent() { Ex = new Exception( "Change Availability Request failed." ), DisplaySnack = true, SendToAppInsight = true } );
            }
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e, DisplaySnack = true, SendToAppInsight = true } );
        }
    }

    /// <summary>
    /// Fetches a single page through GetPagedResultAsync and returns only its Results, so devices
    /// beyond that page are not included. Without a filter, a default list filter is sent.
    /// </summary>
    public async Task<IEnumerable<Device>> GetAllAsync( DeviceFilter filter = null, HashSet<Guid> toExclude = null ) {
        try {
            var graphClient = await this.AuthenticateAsync();

            Actors.Devices.Selmelix.SelmelixListFilter selmelixDevicesFilter = filter is not null ? this.Mapper.Map<Actors.Devices.Selmelix.SelmelixListFilter>( filter ) : new Actors.Devices.Selmelix.SelmelixListFilter();

            var response = await graphClient.Devices.Selmelix.Request().GetPagedResultAsync( selmelixDevicesFilter );
            IEnumerable<SelmelixDevice> results = response.Results;
            // Exclusion is applied on the client side after the fetch; a null or empty set skips
            // it.
            if ( toExclude is not null && toExclude.Any() ) {
                results = results.Where( d => !toExclude.Contains( d.Id ) );
            }

            return this.Mapper.Map<IEnumerable<Device>>( results );
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e, SendToAppInsight = true } );

            return Enumerable.Empty<Device>();
        }
    }

    /// <summary>
    /// Cached for 60 minutes. Authentication happens inside the factory, so a cache hit makes no
    /// authentication call. Failure returns an empty OwnerInfoResponse.
    /// </summary>
    public async Task<IOwnerInfoResponse> GetCustomerInformationAsync( Guid id ) {
        try {
            return await this.dataStoreService.GetOrUpdate( $"/customerInfo/{id}",
                                                                                           async () => await (await this.AuthenticateAsync()).Devices.Selmelix[ id ].Request().GetOwnerInfoAsync(),
                                                                                           TimeSpan.FromMinutes( 60 ) );
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e, SendToAppInsight = true } );

            return new OwnerInfoResponse();
        }
    }

    /// <summary>
    /// The cancellation token goes to the backend call. A cancellation exception is caught like any
    /// other, so it also returns an empty array and publishes an error event.
    /// </summary>
    public async Task<byte[]> GetSelmelixLogsAsync( Guid id, DateTimeOffset startDate, DateTimeOffset endDate, CancellationToken cancellationToken = default ) {
        try {
            var graphClient = await this.AuthenticateAsync();
            return await graphClient.Devices.Selmelix[id].Request()
                                    .GetSelmelixLogsAsync( startDate, endDate, cancellationToken )
                                    .ConfigureAwait( false );
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e, SendToAppInsight = true } );

            return Array.Empty<byte>();
        }
    }

    /// <summary>
    /// Authentication happens before the lock is taken. lockTaken ensures Release runs only after
    /// WaitAsync has completed; otherwise an authentication failure would raise the semaphore count
    /// past 1 and end the mutual exclusion.
    /// </summary>
    public async Task<DeviceDetail> GetDeviceDetailsAsync( Guid deviceId, string culture ) {
        var lockTaken = false;
        try {
            var graphClient = await this.AuthenticateAsync();
            await this.asyncLock.WaitAsync();
            lockTaken = true;

            // The raw details are cached for one minute per device, but mapping and the store
            // updates below run on every call.
            var deviceDetails = await this.dataStoreService.GetOrUpdate( $"/deviceDetails/{deviceId}",
                                                                         async () => await graphClient.Devices.Selmelix[ deviceId ].Request().DeviceDetailsRequestAsync(),
                                                                         TimeSpan.FromMinutes( 1 ) );

            var detail = this.Mapper.Map<IDeviceDetailsResponse, DeviceDetail>( deviceDetails );

            // Each meter value that is present is written both into the returned detail and into
            // the meter value store. A missing AC or DC value leaves that transaction type
            // untouched in both.
            if ( deviceDetails.LatestAcMeterValue is not null ) {
                this.UpdateLatestMeterValueOfTransaction( detail, deviceDetails.LatestAcMeterValue, TransactionType.AC );
                this.meterValueStore.InitializeMeterValue( deviceDetails.LatestAcMeterValue, TransactionType.AC );
            }

            if ( deviceDetails.LatestDcMeterValue is not null ) {
                this.UpdateLatestMeterValueOfTransaction( detail, deviceDetails.LatestDcMeterValue, TransactionType.DC );
                this.meterValueStore.InitializeMeterValue( deviceDetails.LatestDcMeterValue, TransactionType.DC );
            }

            // Assumes Status is not null; a null status throws into the catch block, which returns
            // an empty DeviceDetail.
            this.deviceStatusStore.InitializeStatus( deviceDetails.Status, deviceId );

            // Alarms are looked up only when the device status is outside the online-healthy set;
            // healthy devices keep whatever ActiveAlarms the mapping produced.
            if ( !DeviceExtensions.OnlineHealthyStatus.Contains( deviceDetails.Status.DeviceStatus ) ) {
                detail.ActiveAlarms = await this.GetActiveAlarmsByCodesAsync( deviceDetails.Status, culture, deviceId );
            }

            return detail;
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e, SendToAppInsight = true } );

            return new DeviceDetail();
        }
        finally {
            if ( lockTaken ) this.asyncLock.Release();
        }
    }

    /// <summary>
    /// Returns the current user's roles on this device, cached for five minutes. ToList forces the
    /// result before caching, so the stored value is not re-enumerated against the backend.
    /// </summary>
    public async Task<IEnumerable<RoleQualifier>> GetDeviceUserRolesAsync( Guid id ) {
        try {
            var graphClient = await this.AuthenticateAsync();

            return await this.dataStoreService.GetOrUpdate( $"/deviceUserRoles/{id}",
                                                            async () => (await graphClient.Principals.Users.Me.EdgeDevices[id].GetRolesAsync().ConfigureAwait( false )).ToList(),
                                                            TimeSpan.FromMinutes( 5 ) );
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e, SendToAppInsight = true } );

            return new List<RoleQualifier>();
        }
    }

    /// <summary>
    /// A failure returns a Rejected response instead of null, so callers handle errors the same way
    /// as a refused reset.
    /// </summary>
    public async Task<ISelmelixResetResponse> RebootDeviceAsync( Guid id, ResetSubsystemType subsystem ) {
        try {
            var graphClient = await this.AuthenticateAsync();
            var resetRequest = new SelmelixResetRequest( subsystem );
            return await graphClient.Devices.Selmelix[id].Request()
                                            .ResetSelmelixRequestAsync( resetRequest ).ConfigureAwait( false );
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e, SendToAppInsight = true } );

            return new SelmelixResetResponse( ResetStatusType.Rejected );
        }
    }

    /// <summary>
    /// The cache key holds only the device id. Within a minute, later calls reuse the first result,
    /// whatever culture or status they pass.
    /// </summary>
    public async Task<List<ActiveAlarm>> GetActiveAlarmsByCodesAsync( ISelmelixDeviceStatus selmelixDeviceStatus, string culture, Guid deviceId ) {
        try {
            return await this.dataStoreService.GetOrUpdate( $"/activeAlarms/{deviceId}", async () => {
                List<ActiveAlarm> alarms = new List<ActiveAlarm>();
                var alarmCodes = GetDeviceAlarmCodes( selmelixDeviceStatus );

                // When no codes are active, the method returns at once, before the event catalog
                // is loaded.
                if ( !alarmCodes.Any() ) return alarms;

                // The catalog loads lazily into shared static storage the first time it is empty.
                // If that load fails, the dictionary stays empty and no alarms match.
                if ( !AppStorage.EventDictionary.Any() ) {
                    await this.GetEventsTechCodeDetailsAsync();
                }

                foreach ( var code in alarmCodes ) {
                    // Codes not found in the catalog are dropped silently.
                    if ( AppStorage.EventDictionary.TryGetValue( code, out var alarm ) ) {
                        // Affected subsystems are joined with ", "; when the list is null, the
                        // text is empty.
                        alarms.Add( new ActiveAlarm( code, alarm.Severity, string.Join( ", ", alarm.AffectedSubsystem?.Select( x => x.ToString() ) ?? Enumerable.Empty<string>() ) ) {
                            Description = alarm.Description.GetCultureDescription( culture )
                        } );
                    }
                }

                return alarms;
            }, TimeSpan.FromMinutes( 1 ) );
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e, SendToAppInsight = true } );

            return new List<ActiveAlarm>();
        }
    }

    /// <summary>
    /// Replaces the shared event dictionary only when the catalog has entries with a code.
    /// ToDictionary throws on a duplicate code, which the catch turns into an error event and
    /// leaves the previous dictionary in place.
    /// </summary>
    public async Task GetEventsTechCodeDetailsAsync() {
        try {
            var result = (await this.EventsCatalogService.GetEventsCatalogAsync()).Events.Where( x => !string.IsNullOrEmpty( x.Code ) );
            if ( result.Any() ) {
                var events = this.Mapper.Map<IEnumerable<IEventType>, IEnumerable<AlarmInformation>>( result );
                AppStorage.EventDictionary = events.ToDictionary( x => x.Code, x => x );
            }
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e, SendToAppInsight = true } );
        }
    }

    /// <summary>
    /// Builds the graph event filter; the code list sent as ActualValue depends on the severity
    /// filter.
    /// </summary>
    public async Task<PagedResult<IEventData>> GetPagedEventsAsync( Guid id, EventFilter filter, Dictionary<string, AlarmInformation> alertCode ) {
        try {
            var graphClient = await this.AuthenticateAsync();

            var eventFilter = new Actors.Devices.Selmelix.EventFilter {
                FromDate = filter.StartDate,
                ToDate = filter.EndDate,
                SourceSubsystem = filter.Source?.ToString(),
                ActualValue = filter.Type.HasValue && alertCode.Values.Any()
                    ? filter.Codes?.Where( c => alertCode.Values.FirstOrDefault( x => x.Code == c )?.Severity == filter.Type ).ToList() ??
                      alertCode.Values.Where( x => x.Severity == filter.Type ).Select( x => x.Code ).ToList()
                    : filter.Codes?.ToList(),
                PageSize = filter.RowsPerPage,
                ContinuationToken = filter.Token
            };

            return await graphClient.Devices.Selmelix[id].Request().GetEventsAsync( eventFilter ).ConfigureAwait( false );
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e, SendToAppInsight = true } );

            return new PagedResult<IEventData>( Enumerable.Empty<IEventData>() );
        }
    }

    /// <summary>
    /// Merges alert codes from the six subsystem statuses with Union, so a code reported by several
    /// subsystems appears once. Missing subsystems or null lists are skipped.
    /// </summary>
    private static IEnumerable<string> GetDeviceAlarmCodes( ISelmelixDeviceStatus selmelixDeviceStatus ) {
        var alarmCodes = Enumerable.Empty<string>();

        if ( selmelixDeviceStatus.ESS?.AlertCodes != null ) {
            alarmCodes = alarmCodes.Union( selmelixDeviceStatus.ESS.AlertCodes );
        }

        if ( selmelixDeviceStatus.PV?.AlertCodes != null ) {
            alarmCodes = alarmCodes.Union( selmelixDeviceStatus.PV.AlertCodes );
        }

        if ( selmelixDeviceStatus.EVAC?.AlertCodes != null ) {
            alarmCodes = alarmCodes.Union( selmelixDeviceStatus.EVAC.AlertCodes );
        }

        if ( selmelixDeviceStatus.EVDC?.AlertCodes != null ) {
            alarmCodes = alarmCodes.Union( selmelixDeviceStatus.EVDC.AlertCodes );
        }

        if ( selmelixDeviceStatus.HEM?.AlertCodes != null ) {
            alarmCodes = alarmCodes.Union( selmelixDeviceStatus.HEM.AlertCodes );
        }

        if ( selmelixDeviceStatus.Home?.AlertCodes != null ) {
            alarmCodes = alarmCodes.Union( selmelixDeviceStatus.Home.AlertCodes );
        }

        // Union is deferred, so the returned sequence is evaluated again by each caller's Any and
        // foreach, as well as by this Join.
        var selmelixAlarmStatusString = string.Join( ", ", alarmCodes );
        Console.WriteLine( "Active alarm codes: " + selmelixAlarmStatusString );

        return alarmCodes;
    }

    /// <summary>
    /// Returns the backend's state cast to DigitalTwinState, with the default state when the
    /// backend returns null. On failure it returns a parameterless DigitalTwinState rather than the
    /// default that GetDigitalTwinStateAsync returns.
    /// </summary>
    public async Task<DigitalTwinState> AlterDigitalTwinStateAsync( Guid deviceId, DigitalTwinState digitalTwinState ) {
        try {
            var graphClient = await this.AuthenticateAsync();
            var request = new AlterDigitalTwinStateRequest( digitalTwinState );
            var telemetry = await graphClient.Devices.Selmelix[deviceId].Request().AlterDigitalTwinStateAsync( request );
            return telemetry == null ? DefaultDigitalTwinState() : (DigitalTwinState)telemetry;
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e, SendToAppInsight = true } );

            return new DigitalTwinState();
        }
    }

    /// <summary>
    /// Telemetry is cached for four seconds. On failure callers get null, so they must check for
    /// it.
    /// </summary>
    public async Task<ISelmelixDeviceTelemetryView> GetDeviceTelemetryAsync( Guid id ) {
        try {
            var graphClient = await this.AuthenticateAsync();

            return await this.dataStoreService.GetOrUpdate( $"/deviceTelemetry/{id}", async () =>
                                                                               await graphClient.Devices.Selmelix[id].Request()
                                                                                                .GetDeviceTelemetryViewAsync(),
                                                                           TimeSpan.FromSeconds( 4 ) );
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e, SendToAppInsight = true } );

            return null;
        }
    }

    /// <summary>
    /// Returns the default state for both a null backend result and a failure.
    /// </summary>
    public async Task<DigitalTwinState> GetDigitalTwinStateAsync( Guid deviceId ) {
        try {
            var graphClient = await this.AuthenticateAsync();
            var telemetry = await graphClient.Devices.Selmelix[deviceId].Request().GetDigitalTwinStateAsync();
            return telemetry == null ? DefaultDigitalTwinState() : (DigitalTwinState)telemetry;
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e, SendToAppInsight = true } );

            return DefaultDigitalTwinState();
        }
    }

    /// <summary>
    /// Default: an idle ESS at 0.0, two transaction states marked false with 0.0, and a final true,
    /// all as shown.
    /// </summary>
    private static DigitalTwinState DefaultDigitalTwinState() {
        return new DigitalTwinState( new DigitalTwinEssState( ChargingState.Idle, 0.0 ),
                                     new DigitalTwinTransactionState( false, 0.0 ),
                                     new DigitalTwinTransactionState( false, 0.0 ),
                                     true );
    }

    /// <summary>
    /// Passes the portal's transaction filter straight to the backend; failure gives an empty page.
    /// </summary>
    public async Task<PagedResult<TransactionDefinition>> GetSessionHistoryAsync( Guid id, TransactionsFilter filter ) {
        try {
            var graphClient = await this.AuthenticateAsync();
            return await graphClient.Devices.Selmelix[id].Request().GetPagedTransactionsAsync( filter );
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e, SendToAppInsight = true } );

            return new PagedResult<TransactionDefinition>( Enumerable.Empty<TransactionDefinition>() );
        }
    }

    /// <summary>
    /// Stops, then starts. A Rejected stop ends the sequence with Rejected; any other stop status
    /// goes on to the start. Because StopPhaseAsync rejects an empty session id, no restart happens
    /// without an active session.
    /// </summary>
    public async Task<RequestStartStopStatus> ResetPhaseAsync( Guid id, ChargingModeType chargingMode, ChargingTargetType targetType, string sessionIdActive ) {
        var resultStop = await this.StopPhaseAsync( id, targetType, sessionIdActive );

        return resultStop == RequestStartStopStatus.Rejected ? resultStop : await this.StartPhaseAsync( id, chargingMode, targetType );
    }

    /// <summary>
    /// Returns the backend's status; a failure becomes Rejected and is shown to the user.
    /// </summary>
    public async Task<RequestStartStopStatus> StartPhaseAsync( Guid id, ChargingModeType chargingMode, ChargingTargetType targetType ) {
        try {
            var graphClient = await this.AuthenticateAsync();
            var result = await graphClient.Devices.Selmelix[id].Request()
                                          .StartSelmelixPhaseRequestAsync( chargingMode, targetType ).ConfigureAwait( false );

            return result.Status;
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e, SendToAppInsight = true, DisplaySnack = true } );

            return RequestStartStopStatus.Rejected;
        }
    }

    public async Task<RequestStartStopStatus> StopPhaseAsync( Guid id, ChargingTargetType targetType, string sessionIdActive ) {
        // The session id is used only as this guard; the stop request itself carries just the
        // target type.
        if ( string.IsNullOrEmpty( sessionIdActive ) ) return RequestStartStopStatus.Rejected;

        try {
            var graphClient = await this.AuthenticateAsync();
            var result = await graphClient.Devices.Selmelix[id].Request()
                                          .StopSelmelixPhaseRequestAsync( targetType ).ConfigureAwait( false );

            return result.Status;
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e, SendToAppInsight = true, DisplaySnack = true } );

            return RequestStartStopStatus.Rejected;
        }
    }

    /// <summary>
    /// Authentication runs outside the try block, so an exception from it reaches the caller,
    /// unlike in the other methods. A null client returns silently.
    /// </summary>
    public async Task TriggerFrequentAsync( Guid id ) {
        var graphClient = await this.AuthenticateAsync();
        if ( graphClient == null ) {
            return;
        }

        try {
            var evse = new Evse( 2 );
            // The trigger values are passed to SelmelixTriggerMessageRequest exactly as shown.
            var request = new SelmelixTriggerMessageRequest( MessageTrigger.SampledDataCapture, 600, evse, 5 );
            await graphClient.Devices.Selmelix[id].Request().SelmelixTriggerMessageRequestAsync( request ).ConfigureAwait( false );
        }
        catch ( Exception e ) {
            if ( e.IsConnectionException() ) await this.AuthenticationService.RetryAuthenticationAsync();
            this.EventbusService.Publish( new ErrorEvent() { Ex = e, SendToAppInsight = true } );
        }
    }

    /// <summary>
    /// Writes the mapped meter value under the transaction type, adding or replacing it. It then
    /// sets a date text and a time text from StartDate in detail.TimeZone; "h:mm tt" gives for
    /// example "3:05 PM". A null StartDate leaves both texts null. The TimeZone must already be set
    /// on the detail, which the mapping in GetDeviceDetailsAsync does before calling this.
    /// </summary>
    public void UpdateLatestMeterValueOfTransaction( DeviceDetail detail, ITransactionEventMeterData transactionEventMeterData, TransactionType type ) {
        detail.LatestMeterValueOfTransaction[type] = this.Mapper.Map<ITransactionEventMeterData, DeviceMeterValue>( transactionEventMeterData );
        detail.LatestMeterValueOfTransaction[type].StartDate = transactionEventMeterData.StartDate?.DeviceLocalDateTime( "ddd, MMM dnn yyyy", detail.TimeZone );
        detail.LatestMeterValueOfTransaction[type].StartDateTime = transactionEventMeterData.StartDate?.DeviceLocalDateTime( "h:mm tt", detail.TimeZone );
    }
}
