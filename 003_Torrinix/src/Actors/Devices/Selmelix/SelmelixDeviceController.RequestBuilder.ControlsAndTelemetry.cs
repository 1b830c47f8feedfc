/*
 * Each method gets a device controller through CollectionRequest.SafeGetControllerAsync and builds
 * a request message from the controller context's ConnectedResponse and the device Id. It then
 * hands that message to controller.HandleRequestAsync, together with a handler on the controller
 * and a ForException factory for that response type. Every call runs inside a telemetry operation
 * that records any exception before the method returns or rethrows. The device and telemetry reads
 * use HandleRequestAsync only as a gate: its BooleanResponseMessage must pass EnsureSuccess before
 * the graph client or the telemetry store is queried.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using OCPP = Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.Actors.Devices.Selmelix
{
    public sealed partial record SelmelixDeviceController
    {
        public sealed partial record RequestBuilder
        {
            public sealed partial record SelmelixDeviceRequest<T>
                where T : Vertex, ISelmelixDevice
            {
                /// <inheritdoc />
                public async Task<IReadOnlyList<IControl>> GetControlsAsync(CancellationToken cancellationToken = default)
                {
                    // The operation is disposed when the method exits. It covers getting the
                    // controller as well as the request, so a failure to obtain the controller is
                    // also tracked.
                    using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                    try
                    {
                        // Because this await-using variable is scoped to the try block, the
                        // controller is disposed asynchronously before the catch block runs. An
                        // exception is therefore tracked only after the controller has been
                        // released.
                        await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                        var connectedResponse = controller.Context.ConnectedResponse;

                        // The GetControlsRequest payload is empty, so the request is identified
                        // only by the device Id and the connected response.
                        var request = new OCPP.Requests.GetControlsRequestMessage(connectedResponse, Id, new OCPP.GetControlsRequest { });

                        var responseMessage = await controller.HandleRequestAsync<OCPP.Requests.GetControlsRequestMessage, OCPP.Responses.GetControlsResponseMessage>(request, controller.OnGetControlsAsync, OCPP.Responses.GetControlsResponseMessage.ForException, cancellationToken);

                        // The list from the response is returned as is, with no sorting or
                        // copying, unlike the composite schedule below.
                        return responseMessage.Result.Controls;
                    }
                    catch (Exception ex)
                    {
                        // Unlike the set and read methods further down, this method and the next
                        // one swallow the failure after tracking it, so callers see null rather
                        // than an exception.
                        operation.TrackException(ex);
                        return null!;
                    }
                }

                /// <inheritdoc />
                public async Task<IReadOnlyList<IScheduledControl>> GetCompositeScheduleAsync(DateTimeOffset startDateUtc, DateTimeOffset endDateUtc, CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                    try
                    {
                        await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                        var connectedResponse = controller.Context.ConnectedResponse;

                        var request = new Requests.SelmelixCompositeScheduleRequestMessage(connectedResponse, Id, new SelmelixCompositeScheduleRequest(endDateUtc, startDateUtc));

                        var responseMessage = await controller.HandleRequestAsync<Requests.SelmelixCompositeScheduleRequestMessage, Responses.SelmelixCompositeScheduleResponseMessage>(request, controller.OnGetCompositeScheduleAsync, Responses.SelmelixCompositeScheduleResponseMessage.ForException, cancellationToken);

                        // When ScheduleControls is null, the conditional access yields null and
                        // the null-forgiving operator lets it through as the result. Otherwise the
                        // entries are sorted ascending by Start into an immutable list. For
                        // example, starts of 10:00 and 08:00 come back as 08:00 then 10:00.
                        // OrderBy is stable, so entries with equal starts keep the order the
                        // response gave them.
                        return responseMessage.Result.ScheduleControls?.OrderBy(schedule => schedule.Start).ToImmutableList()!;
                    }
                    catch (Exception ex)
                    {
                        operation.TrackException(ex);
                        return null!;
                    }
                }

                /// <inheritdoc />
                public async Task<ISetVariablesResponse> SetConfigurationValuesDeviceAsync(SetVariablesRequest message, CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                    try
                    {
                        OCPP.Requests.SetVariablesRequestMessage? request = null;
                        await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                        var connectedResponse = controller.Context.ConnectedResponse;

                        // The caller's SetVariablesRequest is wrapped without change, so any
                        // validation of its contents happens in
                        // OnSetConfigurationValuesDeviceAsync or further on.
                        request = new OCPP.Requests.SetVariablesRequestMessage(connectedResponse, Id, message);

                        // ConfigureAwait(false) means the rest of the method may run on a
                        // thread-pool thread rather than on the caller's context.
                        var responseMessage = await controller.HandleRequestAsync<OCPP.Requests.SetVariablesRequestMessage, OCPP.Responses.SetVariablesResponseMessage>(request, controller.OnSetConfigurationValuesDeviceAsync, OCPP.Responses.SetVariablesResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                        // A failed response throws here; the catch below tracks it and rethrows.
                        _ = responseMessage.EnsureSuccess();

                        // This point is reached only after EnsureSuccess has accepted the
                        // response. The null-forgiving operator passes on whatever Result holds.
                        return responseMessage.Result!;

                    }
                    catch (Exception ex)
                    {
                        operation.TrackException(ex);
                        // A bare throw rethrows the original exception with its stack trace, after
                        // it has been tracked.
                        throw;
                    }
                }

                /// <inheritdoc />
                public async Task<IConfigurationDefinition> SetConfigurationGrainAsync(IReadOnlyList<Configuration.IComponentConfiguration> components, CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                    try
                    {
                        await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                        var connectedResponse = controller.Context.ConnectedResponse;

                        var request = new Requests.SetConfigurationGrainRequestMessage(connectedResponse, Id, new SetConfigurationRequest(components));

                        var responseMessage = await controller.HandleRequestAsync<Requests.SetConfigurationGrainRequestMessage, Responses.SetConfigurationGrainResponseMessage>(request, controller.OnSetConfigurationGrainAsync, Responses.SetConfigurationGrainResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                        // EnsureSuccess returns the response, which is why Result can be read off
                        // it directly. A failed response throws into the catch block instead.
                        return responseMessage.EnsureSuccess().Result!;
                    }
                    catch (System.Exception e)
                    {
                        operation.TrackException(e);
                        throw;
                    }
                }

                /// <inheritdoc />
                public Task<IConfigurationDefinition> SetConfigurationGrainAsync(Configuration.IComponentConfiguration component, CancellationToken cancellationToken = default)
                    => SetConfigurationGrainAsync([component], cancellationToken);

                /// <inheritdoc />
                public async Task<IDeviceDetailsResponse> DeviceDetailsRequestAsync(CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                    try
                    {
                        var message = new DeviceDetailsRequest(string.Empty);

                        await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                        var connectedResponse = controller.Context.ConnectedResponse;

                        var request = new Requests.DeviceDetailsRequestMessage(connectedResponse, Id, message);

                        // The response type is fixed by the generic arguments, and ForException
                        // builds the failure response when the handler throws.
                        var responseMessage = await controller.HandleRequestAsync<Requests.DeviceDetailsRequestMessage, Responses.DeviceDetailsResponseMessage>(request, controller.OnDeviceDetailsRequestAsync, Responses.DeviceDetailsResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                        // As in the other set and read methods, a failed response surfaces as an
                        // exception rather than as a returned result.
                        return responseMessage.EnsureSuccess().Result!;
                    }
                    catch (System.Exception e)
                    {
                        operation.TrackException(e);
                        throw;
                    }
                }

                /// <inheritdoc />
                public async Task<SelmelixDevice> GetSelmelixDeviceAsync(CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                    try
                    {
                        await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                        var connectedResponse = controller.Context.ConnectedResponse;

                        // The boolean carried by the response is discarded; only EnsureSuccess
                        // matters. If the check in OnGetCheckRolePermissionsAsync fails, it
                        // throws, and the graph read on the next line never runs.
                        _ = (await controller.HandleRequestAsync<Requests.SelmelixGetRequestMessage, BooleanResponseMessage>(new Requests.SelmelixGetRequestMessage(connectedResponse, controller.Id, new SelmelixGetRequest { }), controller.OnGetCheckRolePermissionsAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false)).EnsureSuccess();
                        // The device record comes from the graph client by Id, not from the
                        // controller response, so it reflects what is stored in the graph.
                        return await TorrinixGraphClient.Devices.Selmelix[Id].Request().GetAsync(cancellationToken).ConfigureAwait(false);
                    }
                    catch (System.Exception e)
                    {
                        operation.TrackException(e);
                        throw;
                    }
                }

                /// <inheritdoc />
                public async Task<SelmelixDeviceTelemetry> GetDeviceTelemetryAsync(CancellationToken cancellationToken = default)
                {
                    // Unlike the other methods, this operation is tagged with the device Id.
                    using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(Id);

                    try
                    {
                        await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                        var connectedResponse = controller.Context.ConnectedResponse;

                        // This is the same permission gate that the ranged overload uses, through
                        // OnGetDeviceTelemetryCheckRolePermissionsAsync. The query only runs after
                        // it succeeds.
                        _ = (await controller.HandleRequestAsync<Requests.DeviceTelemetryRequestMessage, BooleanResponseMessage>(new Requests.DeviceTelemetryRequestMessage(connectedResponse, Id, new DeviceTelemetryRequest { }), controller.OnGetDeviceTelemetryCheckRolePermissionsAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false)).EnsureSuccess();

                        // The query selects the single document with t equal to 1 that has the
                        // highest ts value, which is the latest reading by that field.
                        var querySpec = "SELECT TOP 1 * FROM c WHERE c.t = 1 order by c.ts desc";

                        // The query is scoped by the controller Id as a string. Each returned
                        // document is turned into a SelmelixDeviceTelemetry by the
                        // GetSelmelixDeviceTelemetry delegate.
                        var selmelixDeviceTelemetry = await controller.TorrinixGraphClient.Telemetries.ExecuteQueryAsync<SelmelixDeviceTelemetry>(new QuerySpec(querySpec), controller.Id.ToString(), SelmelixDeviceTelemetryJsonSerializer.GetSelmelixDeviceTelemetry).ConfigureAwait(false);

                        // FirstOrDefault yields null when no document matches, and the
                        // null-forgiving operator returns that null to the caller.
                        return selmelixDeviceTelemetry.FirstOrDefault()!;
                    }
                    catch (System.Exception e)
                    {
                        operation.TrackException(e);
                        throw;
                    }
                }

                /// <inheritdoc />
                public async Task<Tuple<DateTimeOffset, DateTimeOffset, ImmutableList<SelmelixDeviceTelemetry>>> GetDeviceTelemetryAsync(DateTimeOffset from, DateTimeOffset to, CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                    try
                    {
                        await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                        var connectedResponse = controller.Context.ConnectedResponse;

                        _ = (await controller.HandleRequestAsync<Requests.DeviceTelemetryRequestMessage, BooleanResponseMessage>(new Requests.DeviceTelemetryRequestMessage(connectedResponse, Id, new DeviceTelemetryRequest { }), controller.OnGetDeviceTelemetryCheckRolePermissionsAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false)).EnsureSuccess();

                        // The bounds are converted to Unix milliseconds, with the lower bound
                        // exclusive and the upper bound inclusive. For example, if from is 1500 ms
                        // after the epoch, a document whose ts is 1500 is left out, while one
                        // whose ts equals to's value is kept. Results are ordered by _ts rather
                        // than ts. Only the two numbers are interpolated, since the first segment
                        // is a constant.
                        var querySpec = $"{"SELECT * FROM c"} WHERE c.t = 1 AND c.ts > {from.ToUnixTimeMilliseconds()} AND c.ts <= {to.ToUnixTimeMilliseconds()} ORDER BY c._ts DESC";

                        var selmelixDeviceTelemetries = await controller.TorrinixGraphClient.Telemetries.ExecuteQueryAsync<SelmelixDeviceTelemetry>(new QuerySpec(querySpec), controller.Id.ToString(), SelmelixDeviceTelemetryJsonSerializer.GetSelmelixDeviceTelemetry).ConfigureAwait(false);

                        // The requested bounds are echoed back with the results. A range with no
                        // matching documents gives an empty list, not null.
                        return Tuple.Create(from, to, selmelixDeviceTelemetries.ToImmutableList());
                    }
                    catch (System.Exception e)
                    {
                        operation.TrackException(e);
                        throw;
                    }
                }
            }
        }
    }
}
