/*
 * Adds device-scoped request methods to the controller's nested request builder. Each one gets the
 * device's controller, wraps the caller's request in a message carrying the controller's connected
 * response and this entity's Id, and runs it through the controller's HandleRequestAsync with a
 * handler and an exception-to-response factory. Every method runs inside a telemetry operation
 * that records any exception and rethrows it. The interval telemetry read first passes a
 * permission handler, then rounds the window to whole hours and limits it to one day before
 * querying the telemetry store. The installation-date update checks the controller's firmware
 * state and the new date before sending anything.
 */
using Torrinix.Graph;
using Torrinix.Telemetry;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using System.Collections.Concurrent;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using Torrinix.Actors.Devices.Selmelix.Protocol.Responses;
using Torrinix.Actors.Responses;

// ReSharper disable once CheckNamespace
namespace Torrinix.Actors.Devices.Selmelix;

public sealed partial record SelmelixDeviceController  
{
    public sealed partial record RequestBuilder
    {
        #region RegisteredDevice

        public sealed partial record SelmelixDeviceRequest<T> : EdgeDeviceController.RequestBuilder.EntityRequest<T>
            where T : Graph.Vertices.Vertex, ISelmelixDevice
        {
            /// <summary>
            /// Returns the telemetry in the adjusted window together with the window bounds
            /// actually used, which can differ from the from and to that were passed in.
            /// </summary>
            public async Task<Tuple<DateTimeOffset, DateTimeOffset, ImmutableList<SelmelixDeviceIntervalTelemetry>>>
                GetDeviceTelemetryInIntervalAsync(DateTimeOffset from, DateTimeOffset to,
                    CancellationToken cancellationToken = default)
            {
                // The operation is disposed when the method exits, whether it returns or throws,
                // so each call is tracked as one operation.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    var result = ImmutableList<SelmelixDeviceIntervalTelemetry>.Empty.ToBuilder();
                    // The controller is disposed asynchronously when the method exits, after the
                    // query has finished reading from it.
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);
                    // This request only runs the permission handler: its boolean result is
                    // discarded, and only EnsureSuccess on the response decides whether the query
                    // below runs at all.
                    var message = new DeviceTelemetryRequestMessage(controller.Context.ConnectedResponse!, Id,
                        new DeviceTelemetryRequest());
                    (await controller
                        .HandleRequestAsync<DeviceTelemetryRequestMessage, BooleanResponseMessage>(message,
                            controller.OnGetDeviceTelemetryCheckRolePermissionsAsync,
                            BooleanResponseMessage.ForException, cancellationToken)
                        .ConfigureAwait(false)).EnsureSuccess();

                    // Truncates the end to the whole hour and keeps its offset, dropping minutes,
                    // seconds and ticks.
                    var toDate = new DateTimeOffset(to.Year, to.Month, to.Day, to.Hour, 0, 0, to.Offset);
                    // Rounds the end up when any minutes were dropped, so 14:25 becomes 15:00.
                    // 14:00:30 stays 14:00 because only the minute is checked, so the trailing
                    // seconds fall outside the window.
                    toDate = to.Minute > 0 ? toDate.AddHours(1) : toDate;

                    // The window may reach back no more than 24 hours from the rounded end. With
                    // an end of 15:00, the earliest start is 15:00 on the previous day.
                    var lastAvailableDate = toDate.AddDays(-1);

                    // The start is truncated to the whole hour but never rounded up, so 09:40
                    // becomes 09:00.
                    var fromDate = new DateTimeOffset(from.Year, from.Month, from.Day, from.Hour, 0, 0, from.Offset);
                    // Keeps the later of the two starts. For example, from = two days before to is
                    // replaced by toDate minus one day, while from = three hours before to is
                    // kept. If from is later than to, it is kept as is, and the query bounds below
                    // then match nothing.
                    fromDate = DateTimeOffset.Compare(lastAvailableDate, fromDate) <= 0
                        ? fromDate
                        : lastAvailableDate;

                    // The query text is built by string concatenation, and only integers are
                    // inserted into it.
                    var queryBuilder = new StringBuilder("SELECT * FROM c");
                    // Filters on the integer value of the interval telemetry type, not on its
                    // name.
                    queryBuilder.Append($" WHERE c.t = {(int)DeviceTelemetryType.InInterval}");
                    // The lower bound is exclusive and the upper bound inclusive, so a sample
                    // stamped exactly at fromDate is left out and one at toDate is included. Unix
                    // milliseconds are absolute, so the offsets carried by the dates do not change
                    // the bounds.
                    queryBuilder.Append($" AND c.ts > {fromDate.ToUnixTimeMilliseconds().ToString()}");
                    queryBuilder.Append($" AND c.ts <= {toDate.ToUnixTimeMilliseconds().ToString()}");

                    // Runs the query against the telemetry container, scoped by the controller's
                    // Id as a string, and turns each item into a SelmelixDeviceIntervalTelemetry
                    // with the given deserializer.
                    foreach (var item in await controller.TorrinixGraphClient.Telemetries
                                 .ExecuteQueryAsync<SelmelixDeviceIntervalTelemetry>(
                                     new QuerySpec(queryBuilder.ToString()), controller.Id.ToString(), SelmelixDeviceIntervalTelemetryJsonSerializer.GetSelmelixDeviceIntervalTelemetry))
                    {
                        result.Add(item);
                    }

                    // Returning the adjusted bounds lets the caller see which window the items
                    // actually cover.
                    return Tuple.Create(fromDate, toDate, result.ToImmutable());

                }
                catch (Exception ex)
                {
                    // The bare throw rethrows the original exception with its stack trace, after
                    // the failure has been recorded on the operation.
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Sends a reset request through the controller's reset handler and returns the typed
            /// reset response taken from the response message.
            /// </summary>
            public async Task<ISelmelixResetResponse> ResetSelmelixRequestAsync(ISelmelixResetRequest message,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                    var entryMessage = new SelmelixResetRequestMessage(controller.Context.ConnectedResponse!, Id, message);

                    var response = await controller
                        .HandleRequestAsync<SelmelixResetRequestMessage, SelmelixResetResponseMessage>(entryMessage,
                            controller.OnResetSelmelixRequestAsync,
                            SelmelixResetResponseMessage.ForException, cancellationToken)
                        .ConfigureAwait(false);

                    // The result is only read once this check has passed, so a failed response
                    // ends in an exception instead of a returned result.
                    response.EnsureSuccess();

                    return response.Result;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Uses ChangeAvailabilityRequestMessage and OnChangeAvailabilityDeviceRequestAsync.
            /// ChangeAvailabilityRequestAsync below takes the same request and returns the same
            /// response type, but goes through a grain message type and a different handler.
            /// </summary>
            public async Task<IChangeAvailabilityResponse> ChangeAvailabilityDeviceRequestAsync(
                IChangeAvailabilityRequest message,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                    var entryMessage = new ChangeAvailabilityRequestMessage(controller.Context.ConnectedResponse!, Id,
                        message);

                    var response = await controller
                        .HandleRequestAsync<ChangeAvailabilityRequestMessage, ChangeAvailabilityResponseMessage>(
                            entryMessage, controller.OnChangeAvailabilityDeviceRequestAsync,
                            ChangeAvailabilityResponseMessage.ForException, cancellationToken)
                        .ConfigureAwait(false);

                    response.EnsureSuccess();

                    return response.Result;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Wraps the request in ChangeAvailabilityGrainRequestMessage and sends it to
            /// OnChangeAvailabilityGrainRequestAsync; the response message type is shared with the
            /// device variant above.
            /// </summary>
            public async Task<IChangeAvailabilityResponse> ChangeAvailabilityRequestAsync(
                IChangeAvailabilityRequest message,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                    var entryMessage = new ChangeAvailabilityGrainRequestMessage(controller.Context.ConnectedResponse!,
                        Id,
                        message);

                    var response = await controller
                        .HandleRequestAsync<ChangeAvailabilityGrainRequestMessage, ChangeAvailabilityResponseMessage>(
                            entryMessage, controller.OnChangeAvailabilityGrainRequestAsync,
                            ChangeAvailabilityResponseMessage.ForException, cancellationToken)
                        .ConfigureAwait(false);

                    response.EnsureSuccess();

                    return response.Result;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// The boolean result is returned only after EnsureSuccess has passed.
            /// </summary>
            public async Task<bool> SelmelixGrainResetRequestAsync(ISelmelixGrainResetRequest message,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                    var entryMessage = new SelmelixGrainResetRequestMessage(controller.Context.ConnectedResponse!, Id,
                        message);

                    var response = await controller
                        .HandleRequestAsync<SelmelixGrainResetRequestMessage, BooleanResponseMessage>(entryMessage,
                            controller.OnSelmelixGrainResetRequestAsync,
                            BooleanResponseMessage.ForException, cancellationToken)
                        .ConfigureAwait(false);

                    response.EnsureSuccess();

                    return response.Result;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Returns only the typed firmware update response. SelmelixUpdateFirmwareRequestAsync
            /// below takes the same request type but returns the whole BooleanResponseMessage.
            /// </summary>
            public async Task<IUpdateFirmwareResponse> UpdateFirmwareRequestAsync(IUpdateFirmwareRequest message,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                    var entryMessage = new UpdateFirmwareRequestMessage(controller.Context.ConnectedResponse!, Id,
                        message);

                    var response = await controller
                        .HandleRequestAsync<UpdateFirmwareRequestMessage, UpdateFirmwareResponseMessage>(entryMessage,
                            controller.OnUpdateFirmwareRequestAsync,
                            UpdateFirmwareResponseMessage.ForException, cancellationToken)
                        .ConfigureAwait(false);

                    response.EnsureSuccess();

                    return response.Result;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Sends the request to OnSelmelixUpdateFirmwareRequestAsync and returns the whole
            /// response message instead of its Result, after EnsureSuccess.
            /// </summary>
            public async Task<BooleanResponseMessage> SelmelixUpdateFirmwareRequestAsync(IUpdateFirmwareRequest message,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    // Here the controller is held in a plain variable rather than with await
                    // using, so it is not disposed when this method exits.
                    var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                    var entryMessage = new SelmelixUpdateFirmwareRequestMessage(controller.Context.ConnectedResponse!, Id,
                        message);

                    var response = await controller
                        .HandleRequestAsync<SelmelixUpdateFirmwareRequestMessage, BooleanResponseMessage>(entryMessage,
                            controller.OnSelmelixUpdateFirmwareRequestAsync,
                            BooleanResponseMessage.ForException, cancellationToken)
                        .ConfigureAwait(false);

                    response.EnsureSuccess();

                    return response;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Reschedules a pending firmware installation. The checks run in order before any
            /// message is built, so a request that fails them never reaches the controller handler.
            /// </summary>
            public async Task<BooleanResponseMessage> SelmelixUpdateFirmwareInstallationDateRequestAsync(
                IFirmwareUpdateInstallationDateRequest message,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                    // Each guard is given its failure condition. If the controller has no
                    // firmware, TargetRequestId is null, so this comparison with the request Id
                    // counts as a mismatch.
                    Guard.Throw.InvalidOperationException(controller.Firmware?.TargetRequestId != message.RequestId,
                        "The request ID doesn't match the currently scheduled installation.");
                    // Only an installation in the InstallScheduled state can be moved. No firmware
                    // gives a null status here, which also fails this check.
                    Guard.Throw.InvalidOperationException(
                        controller.Firmware?.TargetVersionStatus != FirmwareStatus.InstallScheduled,
                        "There is no pending installation to update.");
                    // InstallationDate is compared with the current Unix time in seconds. The
                    // comparison is strict, so a date equal to the current second still passes.
                    Guard.Throw.ArgumentException(
                        message.InstallationDate < DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                        "The new installation date must be set in the future.");
                    Guard.Throw.ArgumentException(
                        DateTimeOffset.FromUnixTimeSeconds(message.InstallationDate).Offset != TimeSpan.Zero,
                        "The new installation date must be in UTC date time offset +00:00.");

                    // The message is only built after all four checks have passed.
                    var entryMessage = new FirmwareUpdateInstallationDateRequestMessage(
                        controller.Context.ConnectedResponse!, Id,
                        message);

                    var response = await controller
                        .HandleRequestAsync<FirmwareUpdateInstallationDateRequestMessage, BooleanResponseMessage>(
                            entryMessage, controller.OnSelmelixUpdateFirmwareInstallationDateRequestAsync,
                            BooleanResponseMessage.ForException, cancellationToken)
                        .ConfigureAwait(false);

                    response.EnsureSuccess();

                    return response;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Sends a trigger-message request through OnSelmelixTriggerMessageAsync and returns
            /// the typed response taken from the response message.
            /// </summary>
            public async Task<ISelmelixTriggerMessageResponse> SelmelixTriggerMessageRequestAsync(
                ISelmelixTriggerMessageRequest message, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);

                    var entryMessage = new SelmelixTriggerMessageRequestMessage(controller.Context.ConnectedResponse!, Id,
                        message);

                    var response = await controller
                        .HandleRequestAsync<SelmelixTriggerMessageRequestMessage,
                            SelmelixTriggerMessageResponseMessage>(entryMessage,
                            controller.OnSelmelixTriggerMessageAsync,
                            SelmelixTriggerMessageResponseMessage.ForException, cancellationToken)
                        .ConfigureAwait(false);

                    // As in the other methods, EnsureSuccess is called before Result is read, so
                    // callers get either a result or an exception that has been recorded on the
                    // operation.
                    response.EnsureSuccess();

                    return response.Result;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            #endregion
        }
    }
}
