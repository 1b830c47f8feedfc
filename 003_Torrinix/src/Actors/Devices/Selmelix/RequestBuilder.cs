/*
 * Serves per-device requests for one Selmelix device, the one identified by Id. The three
 * analytics reads (production, net zero, saving) follow the same path: load the device record,
 * take its time zone, and answer from the mock provider when UseMockData is true. Otherwise they
 * read from the analytics provider, either from device telemetry for hourly data or from the
 * device's analytics data location. The firmware query reads stored messages directly, and the
 * remaining methods send a wrapped message through the device controller's HandleRequestAsync.
 * Every method records any exception on its telemetry operation and rethrows it.
 */
using System.Collections.Immutable;
using System.Diagnostics;
using System.Text;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Providers;
using Microsoft.Extensions.DependencyInjection;

namespace Torrinix.Actors.Devices.Selmelix;

public sealed partial record SelmelixDeviceController
{
    public new sealed partial record RequestBuilder : VertexRequestBuilder
    {
        public new sealed partial record SelmelixDeviceRequest<T> : EdgeDeviceController.RequestBuilder.EntityRequest<T>
            where T : Vertex, ISelmelixDevice
        {
            /// <summary>
            /// Returns production points for one subsystem. The device record is fetched before
            /// anything else because both the time zone and the mock flag come from it. The mock
            /// check runs before the real provider is resolved, so a mock device never looks up a
            /// data location.
            /// </summary>
            public async Task<IEnumerable<Protocol.OCPP.IEnergyProductionSinglePoint>> GetEnergyProductionDataAsync(
                Protocol.OCPP.EnergySubsystem energySubsystem,
                Protocol.OCPP.IEnergyProductionFilter energyProductionFilter,
                CancellationToken cancellationToken = default)
            {
                // The operation is disposed when the method exits. On failure the catch records
                // the exception before that disposal.
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>();

                // The try covers every awaited call, including cancellation, so any failure is
                // recorded and then rethrown unchanged by the bare throw.
                try
                {
                    // The device is loaded by Id only to read Configuration and UseMockData. It is
                    // not passed on to the providers.
                    var selmelixDevice = await TorrinixGraphClient.Devices
                        .Selmelix[Id]
                        .Request()
                        .GetAsync(cancellationToken)
                        .ConfigureAwait(false);

                    // Analytics are bucketed in the device's local time zone. When the
                    // configuration is not a SelmelixDeviceConfiguration, or has no TimeZone, the
                    // fixed IANA zone "America/Toronto" is used, so a device without a zone is
                    // always read in that zone.
                    var deviceTimeZone = selmelixDevice.Configuration is SelmelixDeviceConfiguration deviceConfiguration
                        ? deviceConfiguration.TimeZone ?? "America/Toronto"
                        : "America/Toronto";

                    // The `is true` test treats a null UseMockData as false. The mock provider
                    // gets null in place of a data location because none is fetched on this path.
                    if (selmelixDevice.UseMockData is true)
                        return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IMockSelmelixAnalysisDataProvider>()
                            .GetEnergyProductionSinglePointAsync(
                                Id,
                                null,
                                energySubsystem,
                                energyProductionFilter,
                                deviceTimeZone,
                                cancellationToken);

                    // GetRequiredService throws if no provider is registered. That exception goes
                    // through the same catch and is recorded.
                    var selmelixAnalysisDataProvider = TorrinixGraphClient.TorrinixContext
                        .GetRequiredService<ISelmelixAnalysisDataProvider>();

                    // Only the Hourly interval is built from raw device telemetry. Every other
                    // interval falls through to the stored analytics read below.
                    if (energyProductionFilter.Interval == Protocol.OCPP.EnergyDataInterval.Hourly)
                    {
                        // The telemetry helper returns a date range along with the telemetry. That
                        // returned range, not the filter's own dates, is what the conversion
                        // receives.
                        var (fromDate, toDate, deviceIntervalTelemetries) = await GetDeviceTelemetryInIntervalAsync(
                                energyProductionFilter.FromDate,
                                energyProductionFilter.ToDate,
                                cancellationToken)
                            ;
                        // The conversion call is not awaited and its result is returned directly.
                        // The cancellation token is forwarded to it.
                        return selmelixAnalysisDataProvider.DeviceIntervalTelemetryToEnergyProductionSinglePoint(
                            deviceIntervalTelemetries,
                            fromDate,
                            toDate,
                            energySubsystem,
                            deviceTimeZone,
                            energyProductionFilter.Interval,
                            cancellationToken);
                    }
                    

                    // we will need to retrieve device data location from the device, through the locationId
                    var resourceLocation = await TorrinixGraphClient.Devices
                            .Selmelix[Id]
                            .Request()
                            .GetSelmelixDataLocationAsync(
                                SelmelixDataType.Analytics,
                                SelmelixStoragePermissions.Read,
                                cancellationToken)
                            .ConfigureAwait(false)
                        ;

                    // Non-hourly intervals are read from the resolved analytics location, with the
                    // caller's filter passed through unchanged.
                    return await selmelixAnalysisDataProvider.GetEnergyProductionSinglePointAsync(Id, resourceLocation,
                        energySubsystem, energyProductionFilter, deviceTimeZone, cancellationToken);
                }
                catch (Exception exception)
                {
                    // The exception is recorded on the operation before the rethrow, so the
                    // telemetry sees the failure even though the caller also gets it.
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            /// Returns a single net-zero point for the date range. There is no interval filter, so
            /// there is no hourly branch: a device that is not in mock mode always reads stored
            /// analytics.
            /// </summary>
            public async Task<Protocol.OCPP.IEnergyNetZeroDataPoint> GetEnergyNetZeroDataAsync(
                DateTimeOffset fromDate,
                DateTimeOffset toDate,
                CancellationToken cancellationToken = default)
            {
                // Tracked under TorrinixGraph, like the production read.
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>();

                try
                {
                    // Fetched for the same two reasons as in the production read: the time zone
                    // and the mock flag.
                    var selmelixDevice = await TorrinixGraphClient.Devices
                        .Selmelix[Id]
                        .Request()
                        .GetAsync(cancellationToken)
                        .ConfigureAwait(false);

                    // Uses the same time-zone fallback as the production read, so both reads
                    // bucket a device's data in the same zone.
                    var deviceTimeZone = selmelixDevice.Configuration is SelmelixDeviceConfiguration deviceConfiguration
                        ? deviceConfiguration.TimeZone ?? "America/Toronto"
                        : "America/Toronto";

                    // Mock devices return early with a null location, before the data-location
                    // lookup below is made.
                    if (selmelixDevice.UseMockData is true)
                        return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IMockSelmelixAnalysisDataProvider>()
                            .GetEnergyNetZeroAsync(
                                Id,
                                null,
                                fromDate,
                                toDate,
                                deviceTimeZone,
                                cancellationToken);

                    // Resolved only after the mock check, so a mock-only setup never needs this
                    // service.
                    var selmelixAnalysisDataProvider = TorrinixGraphClient.TorrinixContext
                        .GetRequiredService<ISelmelixAnalysisDataProvider>();

                    // we will need to retrieve device data location from the device, through the locationId
                    var resourceLocation = await TorrinixGraphClient.Devices
                            .Selmelix[Id]
                            .Request()
                            .GetSelmelixDataLocationAsync(
                                SelmelixDataType.Analytics,
                                SelmelixStoragePermissions.Read,
                                cancellationToken)
                            .ConfigureAwait(false)
                        ;

                    // The dates go to the provider exactly as given, together with the device's
                    // time zone.
                    return await selmelixAnalysisDataProvider.GetEnergyNetZeroAsync(Id, resourceLocation, fromDate, toDate,
                        deviceTimeZone, cancellationToken);
                }
                catch (Exception exception)
                {
                    // The exception is recorded, then rethrown unchanged.
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            /// Returns saving points. It has the same shape as the production read, minus the
            /// subsystem argument.
            /// </summary>
            public async Task<IEnumerable<Protocol.OCPP.IEnergySavingDataPoint>> GetEnergySavingDataAsync(
                Protocol.OCPP.IEnergyProductionFilter energyProductionFilter,
                CancellationToken cancellationToken = default)
            {
                // Each call opens its own tracked operation.
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>();

                try
                {
                    // The device record supplies the time zone and the mock flag.
                    var selmelixDevice = await TorrinixGraphClient.Devices
                        .Selmelix[Id]
                        .Request()
                        .GetAsync(cancellationToken)
                        .ConfigureAwait(false);

                    // Uses the same fallback zone as the other analytics reads.
                    var deviceTimeZone = selmelixDevice.Configuration is SelmelixDeviceConfiguration deviceConfiguration
                        ? deviceConfiguration.TimeZone ?? "America/Toronto"
                        : "America/Toronto";

                    // Mock devices get a null location and the caller's filter unchanged.
                    if (selmelixDevice.UseMockData is true)
                        return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IMockSelmelixAnalysisDataProvider>()
                            .GetEnergySavingAsync(
                                Id,
                                null,
                                energyProductionFilter,
                                deviceTimeZone,
                                cancellationToken);

                    // Resolved after the mock check, as in the other reads.
                    var selmelixAnalysisDataProvider = TorrinixGraphClient.TorrinixContext
                        .GetRequiredService<ISelmelixAnalysisDataProvider>();

                    // Hourly savings are built from device telemetry. All other intervals go to
                    // stored analytics.
                    if (energyProductionFilter.Interval == Protocol.OCPP.EnergyDataInterval.Hourly)
                    {
                        // The range returned here replaces the filter's FromDate and ToDate for
                        // the conversion below.
                        var (fromDate, toDate, deviceIntervalTelemetries) = await GetDeviceTelemetryInIntervalAsync(
                            energyProductionFilter.FromDate,
                            energyProductionFilter.ToDate,
                            cancellationToken);
                        // This conversion takes the interval before the time zone, the reverse of
                        // the production conversion's argument order. Keep that in mind when
                        // editing either call.
                        return selmelixAnalysisDataProvider.DeviceIntervalTelemetryToEnergySaving(
                            deviceIntervalTelemetries,
                            fromDate,
                            toDate,
                            energyProductionFilter.Interval,
                            deviceTimeZone,
                            cancellationToken);
                    }

                    // we will need to retrieve device data location from the device, through the locationId
                    var resourceLocation = await TorrinixGraphClient.Devices
                            .Selmelix[Id]
                            .Request()
                            .GetSelmelixDataLocationAsync(
                                SelmelixDataType.Analytics,
                                SelmelixStoragePermissions.Read,
                                cancellationToken)
                            .ConfigureAwait(false)
                        ;

                    // Non-hourly savings read from the analytics location using the original
                    // filter.
                    return await selmelixAnalysisDataProvider.GetEnergySavingAsync(
                        Id,
                        resourceLocation,
                        energyProductionFilter,
                        deviceTimeZone,
                        cancellationToken);
                }
                catch (Exception exception)
                {
                    // The exception is recorded, then rethrown.
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            /// Collects the update-firmware request messages stored for this device under one
            /// requestId. The result is an immutable set, so items that are equal by the message
            /// type's Equals appear once. If nothing matches, the set is empty.
            /// </summary>
            public async Task<ImmutableHashSet<SelmelixUpdateFirmwareRequestMessage>>
                GetUpdateFirmwareRequestFromMessagesAsync(
                    long requestId,
                    CancellationToken cancellationToken = default)
            {
                // Tracked under TorrinixGraph because this is a store query, not a controller
                // call.
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>();

                // Query building and execution both sit inside the try, so failures in either are
                // recorded.
                try
                {
                    // A builder lets items be added one by one before the single immutable set is
                    // produced at the end.
                    var builderList = ImmutableHashSet<SelmelixUpdateFirmwareRequestMessage>.Empty.ToBuilder();

                    // The query selects whole documents. The three conditions below narrow it to
                    // this device, this message type and this request.
                    var queryStringBuilder = new StringBuilder("SELECT * FROM c");

                    // _aid holds the device id, so only messages stored for this device match.
                    queryStringBuilder.Append($" WHERE c._aid = '{Id}'");
                    // The message store holds more than one message type. The _t discriminator
                    // limits the results to update-firmware requests.
                    queryStringBuilder.Append(
                        $" AND c._t = '{GraphTypeExtensions.DiscriminatorForType<SelmelixUpdateFirmwareRequestMessage>()}'");
                    // requestId is a long, so it is written without quotes and compared as a
                    // number.
                    queryStringBuilder.Append($" AND c.request.requestId = {requestId}");

                    // The finished text becomes the query specification passed to the message
                    // store.
                    var querySpec = new QuerySpec(queryStringBuilder.ToString());

                    // The query is scoped to the partition keyed by the device id, the same value
                    // used in the _aid filter.
                    var partitionId = Id.ToString();

                    // Results are typed as SelmelixUpdateFirmwareRequestMessage, which matches the
                    // discriminator filter above.
                    var list = await TorrinixGraphClient.Messages.ExecuteQueryAsync<SelmelixUpdateFirmwareRequestMessage>(
                        querySpec, partitionId: partitionId).ConfigureAwait(false);

                    // Adding each item to the set builder drops duplicates by equality.
                    foreach (var item in list)
                    {
                        builderList.Add(item);
                    }

                    // Freezes the builder into the returned set.
                    return builderList.ToImmutable();
                }
                catch (Exception exception)
                {
                    // The exception is recorded, then rethrown.
                    operation.TrackException(exception);
                    throw;
                }
            }

            /// <summary>
            /// Sends a get-log request through the device controller and returns its result. The
            /// controller, message wrapping and HandleRequestAsync pattern used here is repeated by
            /// every method below.
            /// </summary>
            public async Task<Protocol.OCPP.IGetLogResponse> GetLogRequestAsync(
                Protocol.OCPP.GetLogRequest message,
                CancellationToken cancellationToken = default)
            {
                // The operation is tracked under the controller type rather than TorrinixGraph,
                // unlike the analytics and firmware queries above.
                using (var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>())
                {
                    // Covers getting the controller as well as handling the request.
                    try
                    {
                        // `await using` disposes the controller when the method exits, which is
                        // after the response has been read.
                        await using var controller =
                            await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                        // The message carries the controller's ConnectedResponse, this device's
                        // Id, and the caller's payload.
                        var getLogRequest =
                            new Protocol.OCPP.Requests.GetLogRequestMessage(
                                controller.Context.ConnectedResponse,
                                Id,
                                message);

                        // HandleRequestAsync receives the handler that does the work and a
                        // ForException factory that builds a response from an exception. The
                        // response type is fixed by the second type argument.
                        var response = await controller
                            .HandleRequestAsync<Protocol.OCPP.Requests.GetLogRequestMessage,
                                Protocol.OCPP.Responses.GetLogResponseMessage>(
                                (Protocol.OCPP.Requests.GetLogRequestMessage)getLogRequest,
                                controller.OnGetLogRequestAsync,
                                Protocol.OCPP.Responses.GetLogResponseMessage.ForException,
                                cancellationToken)
                            .ConfigureAwait(false);

                        // EnsureSuccess turns a failed response into an exception, which the catch
                        // below records.
                        response.EnsureSuccess();

                        // Debug.Assert is only checked in debug builds. Release builds return
                        // Result without this check.
                        Debug.Assert(response.Result is not null);

                        // The result reaches this line only after the success check.
                        return response.Result;
                    }
                    catch (Exception exception)
                    {
                        // The exception is recorded under the controller-type operation, then
                        // rethrown.
                        operation.TrackException(exception);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Sends a get-variables request. It follows the same sequence as the get-log call: get
            /// the controller, wrap the message, handle it, check success, return the result.
            /// </summary>
            public async Task<IGetVariablesResponse> GetVariablesRequestAsync(
                GetVariablesRequest message,
                CancellationToken cancellationToken = default)
            {
                // Tracked under the controller type, like the other controller calls.
                using (var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>())
                {
                    try
                    {
                        // Disposed when the method exits.
                        await using var controller =
                            await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                        // Wraps the caller's request with ConnectedResponse and Id.
                        var getVariablesRequest =
                            new Protocol.OCPP.Requests.GetVariablesRequestMessage(
                                controller.Context.ConnectedResponse,
                                Id,
                                message);

                        // OnGetVariablesRequestAsync handles the request.
                        // GetVariablesResponseMessage.ForException builds the response if handling
                        // fails.
                        var response = await controller
                            .HandleRequestAsync<Protocol.OCPP.Requests.GetVariablesRequestMessage,
                                Protocol.OCPP.Responses.GetVariablesResponseMessage>(
                                (Protocol.OCPP.Requests.GetVariablesRequestMessage)getVariablesRequest,
                                controller.OnGetVariablesRequestAsync,
                                Protocol.OCPP.Responses.GetVariablesResponseMessage.ForException,
                                cancellationToken)
                            .ConfigureAwait(false);

                        // A failed response is turned into an exception here.
                        response.EnsureSuccess();

                        // Checked only in debug builds.
                        Debug.Assert(response.Result is not null);

                        // Returns the variables result.
                        return response.Result;
                    }
                    catch (Exception exception)
                    {
                        // The exception is recorded, then rethrown.
                        operation.TrackException(exception);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Sends a control to the device and returns its status. Unlike the log and variables
            /// calls, there is no EnsureSuccess step: the status is read straight from the result.
            /// </summary>
            public async Task<Controls.IControlStatus> SendControlAsync(Controls.IControl control,
                CancellationToken cancellationToken = default)
            {
                // Tracked under the controller type.
                using (var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>())
                {
                    try
                    {
                        // Disposed when the method exits.
                        await using var controller =
                            await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                        // The control is wrapped in a ControlRequest before going into the
                        // message.
                        var getControlRequest =
                            new Protocol.Requests.SelmelixControlRequestMessage(controller.Context.ConnectedResponse, Id,
                                new Protocol.OCPP.ControlRequest(control));

                        // OnSendControlAsync handles the message. The response type is
                        // SelmelixControlResponseMessage.
                        var response = await controller
                            .HandleRequestAsync<Protocol.Requests.SelmelixControlRequestMessage,
                                Protocol.Responses.SelmelixControlResponseMessage>(getControlRequest,
                                controller.OnSendControlAsync,
                                Protocol.Responses.SelmelixControlResponseMessage.ForException,
                                cancellationToken);

                        // The returned value is the ControlStatus read from the response's Result.
                        return response.Result.ControlStatus;
                    }
                    catch (Exception exception)
                    {
                        // The exception is recorded, then rethrown.
                        operation.TrackException(exception);
                        throw;
                    }
                }
            }


            /// <summary>
            /// Forwards an HES application request to the controller and returns the response's
            /// Result directly, with no success check.
            /// </summary>
            public async Task<Actors.HesApplications.IHesApplicationResponse> SendApplicationRequestAsync(
                Actors.HesApplications.IHesApplicationRequest hesApplicationRequest,
                CancellationToken cancellationToken = default)
            {
                // Tracked under the controller type.
                using (var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>())
                {
                    try
                    {
                        // Disposed when the method exits.
                        await using var controller =
                            await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                        // The caller's request is passed into the message as given.
                        var selmelixHesApplicationRequest =
                            new Protocol.Requests.SelmelixHesApplicationRequestMessage(
                                controller.Context.ConnectedResponse,
                                Id,
                                hesApplicationRequest);

                        // OnSendHesApplicationRequestAsync handles the message. The matching
                        // ForException factory builds the response if handling fails.
                        var response = await controller
                            .HandleRequestAsync<Protocol.Requests.SelmelixHesApplicationRequestMessage,
                                Protocol.Responses.SelmelixHesApplicationResponseMessage>(selmelixHesApplicationRequest,
                                controller.OnSendHesApplicationRequestAsync,
                                Protocol.Responses.SelmelixHesApplicationResponseMessage.ForException,
                                cancellationToken);

                        // Returns the application response object from Result.
                        return response.Result;
                    }
                    catch (Exception exception)
                    {
                        // The exception is recorded, then rethrown.
                        operation.TrackException(exception);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Works like SendControlAsync, but uses the grain message type and the
            /// OnSendSendGrainControlAsync handler. Both calls share SelmelixControlResponseMessage
            /// as their response type.
            /// </summary>
            public async Task<Controls.IControlStatus> SendGrainControlAsync(Controls.IControl control,
                CancellationToken cancellationToken = default)
            {
                // Tracked under the controller type.
                using (var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>())
                {
                    try
                    {
                        // Disposed when the method exits.
                        await using var controller =
                            await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                        // The control is wrapped in a ControlRequest, the same way as in
                        // SendControlAsync.
                        var getControlRequest =
                            new Protocol.Requests.SelmelixControlGrainRequestMessage(controller.Context.ConnectedResponse,
                                Id,
                                new Protocol.OCPP.ControlRequest(control));

                        // Same call as in SendControlAsync except for the message type and the
                        // handler.
                        var response = await controller
                            .HandleRequestAsync<Protocol.Requests.SelmelixControlGrainRequestMessage,
                                Protocol.Responses.SelmelixControlResponseMessage>(getControlRequest,
                                controller.OnSendSendGrainControlAsync,
                                Protocol.Responses.SelmelixControlResponseMessage.ForException,
                                cancellationToken);

                        // Returns the ControlStatus from the response's Result.
                        return response.Result.ControlStatus;
                    }
                    catch (Exception exception)
                    {
                        // The exception is recorded, then rethrown.
                        operation.TrackException(exception);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Asks the controller to clean the data held for one control id. The call returns the
            /// boolean carried in a BooleanResponseMessage.
            /// </summary>
            public async Task<bool> CleanControlDataAsync(string controlId,
                CancellationToken cancellationToken = default)
            {
                // Tracked under the controller type.
                using (var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>())
                {
                    try
                    {
                        // Disposed when the method exits.
                        await using var controller =
                            await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                        // The control id is wrapped in a SelmelixControlCleanDataRequest inside
                        // the message.
                        var selmelixControlCleanDataRequest =
                            new Protocol.Requests.SelmelixControlCleanDataRequestMessage(
                                controller.Context.ConnectedResponse,
                                Id,
                                new SelmelixControlCleanDataRequest(controlId));

                        // OnSendControlCleanDataAsync handles the message.
                        // BooleanResponseMessage.ForException builds the response if handling
                        // fails.
                        var response = await controller
                            .HandleRequestAsync<Protocol.Requests.SelmelixControlCleanDataRequestMessage,
                                BooleanResponseMessage>(selmelixControlCleanDataRequest,
                                controller.OnSendControlCleanDataAsync,
                                BooleanResponseMessage.ForException,
                                cancellationToken);

                        // Returns the boolean Result without a success check.
                        return response.Result;
                    }
                    catch (Exception exception)
                    {
                        // The exception is recorded, then rethrown.
                        operation.TrackException(exception);
                        throw;
                    }
                }
            }
        }
    }
}
