/*
 * Runs per-device operations for one Selmelix device identified by Id. Every method opens a
 * telemetry operation, gets a controller through CollectionRequest.SafeGetControllerAsync and
 * sends a typed request message through controller.HandleRequestAsync with a method-specific
 * handler. The activity-log and diagnostic-log methods pass that response to EnsureSuccess and
 * then use the message only as a gate: they ask the graph client for a storage location for a data
 * type and permission, and hand it to a provider resolved from the service container. The
 * transaction, configuration and forecast methods instead return the response's Result. Any
 * exception is recorded on the telemetry operation and rethrown unchanged.
 */
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix.Activities;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Requests;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Responses;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Telemetry;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public sealed partial record SelmelixDeviceController
{
    public sealed partial record RequestBuilder
    {
        public sealed partial record SelmelixDeviceRequest<T> : EdgeDeviceController.RequestBuilder.EntityRequest<T>
        where T : Vertex, ISelmelixDevice
        {
            /// <summary>
            /// Internal, so only code in this assembly can create a request; id, client and
            /// allocator go to the base EntityRequest unchanged, and Id and TorrinixGraphClient
            /// below come from there.
            /// </summary>
            internal SelmelixDeviceRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(id, torrinixGraphClient, allocator)
            {
            }

            /// <summary>
            /// The activityLog argument is not put into the request message, which carries an empty
            /// SelmelixActivityLogAddRequest. Only the provider receives the data, after the
            /// handler round trip and the location lookup with Update permission. The result is the
            /// provider's boolean.
            /// </summary>
            public async Task<bool> UpdateSelmelixActivityAsync(ISelmelixActivityLogData activityLog, CancellationToken cancellationToken = default)
            {
                // The operation is disposed when the method leaves, on success or throw. The
                // activity and log methods type it on TorrinixGraph; the transaction and
                // configuration methods below type it on SelmelixDeviceController.
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>(null, nameof(UpdateSelmelixActivityAsync));

                try
                {
                    // The await using scope covers the whole try block, so the controller is
                    // disposed only after the provider call has finished.
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    // The request reuses the controller's ConnectedResponse and the device Id. Its
                    // response goes through EnsureSuccess before any storage work, so a throw from
                    // there skips the location lookup and the provider call.
                    var request = new SelmelixActivityLogAddRequestMessage(controller.Context.ConnectedResponse, Id, new SelmelixActivityLogAddRequest(), null);
                    (await controller.HandleRequestAsync<SelmelixActivityLogAddRequestMessage, BooleanResponseMessage>(request, controller.OnSelmelixActivityAddCheckRolePermissionsAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false)).EnsureSuccess();

                    // The storage location is looked up again on every call and carries the
                    // permission this operation needs. Update here, Delete and Read in the methods
                    // below.
                    var uri = await TorrinixGraphClient.Devices.Selmelix[Id].Request().GetSelmelixDataLocationAsync(SelmelixDataType.ActivityLog, SelmelixStoragePermissions.Update, cancellationToken).ConfigureAwait(false);
                    // The provider is resolved per call with GetRequiredService. The URI, not the
                    // device Id, tells it which storage to act on.
                    return await TorrinixGraphClient.TorrinixContext.GetRequiredService<Providers.ISelmelixActivityLogProvider>().UpdateActivityAsync(uri, activityLog, cancellationToken);
                }
                catch (Exception ex)
                {
                    // Exceptions from any step land here: controller acquisition, the handler,
                    // EnsureSuccess, the location lookup or the provider.
                    operation.TrackException(ex);
                    // A bare throw keeps the original exception and stack trace for the caller.
                    throw;
                }
            }

            /// <summary>
            /// The entry to delete is identified by createdOn plus the category. Both go to the
            /// provider as strings, together with the fixed "*" argument.
            /// </summary>
            public async Task<bool> DeleteSelmelixActivityAsync(string createdOn, SelmelixActivityLogCategory selmelixActivityLogCategory, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>(null, nameof(DeleteSelmelixActivityAsync));

                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    var request = new SelmelixActivityLogDeleteRequestMessage(controller.Context.ConnectedResponse, Id, new SelmelixActivityLogDeleteRequest(), null);
                    (await controller.HandleRequestAsync<SelmelixActivityLogDeleteRequestMessage, BooleanResponseMessage>(request, controller.OnSelmelixActivityDeleteCheckRolePermissionsAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false)).EnsureSuccess();

                    // The location asks for Delete permission, and the gate uses the delete
                    // handler.
                    var uri = await TorrinixGraphClient.Devices.Selmelix[Id].Request().GetSelmelixDataLocationAsync(SelmelixDataType.ActivityLog, SelmelixStoragePermissions.Delete, cancellationToken).ConfigureAwait(false);
                    // The category goes to the provider as its enum member name, so renaming a
                    // SelmelixActivityLogCategory member changes the key sent to storage.
                    return await TorrinixGraphClient.TorrinixContext.GetRequiredService<Providers.ISelmelixActivityLogProvider>().DeleteActivityAsync(uri, createdOn, selmelixActivityLogCategory.ToString(), "*", cancellationToken);
                }
                catch(Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }


            /// <summary>
            /// The filter is passed to the provider untouched, and paging of the result is done
            /// there. The gate is the same Get message and handler that GetSelmelixActivityAsync
            /// uses.
            /// </summary>
            public async Task<PagedResult<ISelmelixActivityLogData>> GetSelmelixActivitiesAsync(SelmelixActivityLogFilter activityLogFilter, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>(null, nameof(GetSelmelixActivitiesAsync));

                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    var request = new SelmelixActivityLogGetRequestMessage(controller.Context.ConnectedResponse, Id, new SelmelixActivityLogGetRequest(), null);
                    (await controller.HandleRequestAsync<SelmelixActivityLogGetRequestMessage, BooleanResponseMessage>(request, controller.OnSelmelixActivityGetCheckRolePermissionsAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false)).EnsureSuccess();

                    // Read permission on the ActivityLog data type, so list and single-item reads
                    // share one location request.
                    var uri = await TorrinixGraphClient.Devices.Selmelix[Id].Request().GetSelmelixDataLocationAsync(SelmelixDataType.ActivityLog, SelmelixStoragePermissions.Read, cancellationToken).ConfigureAwait(false);
                    return await TorrinixGraphClient.TorrinixContext.GetRequiredService<Providers.ISelmelixActivityLogProvider>().GetActivitiesAsync(uri, activityLogFilter, cancellationToken);
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Reads the DiagnosticLog data type, not ActivityLog, through a separate provider,
            /// ISelmelixGetLogProvider. startDate and endDate are not checked or ordered here; they
            /// are passed straight to the provider, which returns the raw bytes.
            /// </summary>
            public async Task<byte[]> GetSelmelixLogsAsync(DateTimeOffset startDate, DateTimeOffset endDate, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>(null, nameof(GetSelmelixLogsAsync));
                
                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    var request = new SelmelixGetLogRequestMessage(controller.Context.ConnectedResponse, Id, new SelmelixGetLogRequest(), null);
                    (await controller.HandleRequestAsync<SelmelixGetLogRequestMessage, BooleanResponseMessage>(request, controller.OnSelmelixGetLogCheckRolePermissionsAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false)).EnsureSuccess();

                    // The only lookup in this file for DiagnosticLog; it uses Read permission.
                    var uri = await TorrinixGraphClient.Devices.Selmelix[Id].Request().GetSelmelixDataLocationAsync(SelmelixDataType.DiagnosticLog, SelmelixStoragePermissions.Read, cancellationToken).ConfigureAwait(false);
                    return await TorrinixGraphClient.TorrinixContext.GetRequiredService<Providers.ISelmelixGetLogProvider>().GetSelmelixLogsByUriAsync(uri, startDate, endDate, cancellationToken);
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }


            /// <summary>
            /// Shares the gate, permission and location of GetSelmelixActivitiesAsync but fetches
            /// one entry keyed by createdOn and category. It returns the concrete
            /// SelmelixActivityLogData type.
            /// </summary>
            public async Task<SelmelixActivityLogData> GetSelmelixActivityAsync(string createdOn, SelmelixActivityLogCategory selmelixActivityLogCategory, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>(null, nameof(GetSelmelixActivityAsync));

                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    var request = new SelmelixActivityLogGetRequestMessage(controller.Context.ConnectedResponse, Id, new SelmelixActivityLogGetRequest(), null);
                    (await controller.HandleRequestAsync<SelmelixActivityLogGetRequestMessage, BooleanResponseMessage>(request, controller.OnSelmelixActivityGetCheckRolePermissionsAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false)).EnsureSuccess();

                    var uri = await TorrinixGraphClient.Devices.Selmelix[Id].Request().GetSelmelixDataLocationAsync(SelmelixDataType.ActivityLog, SelmelixStoragePermissions.Read, cancellationToken).ConfigureAwait(false);
                    // createdOn is already a string, so ToString returns the same value. With a
                    // null createdOn, that call throws NullReferenceException after the gate has
                    // passed; the exception is tracked and rethrown.
                    return await TorrinixGraphClient.TorrinixContext.GetRequiredService<Providers.ISelmelixActivityLogProvider>().GetActivityAsync(uri, createdOn.ToString(), selmelixActivityLogCategory.ToString(), cancellationToken);
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// The definition travels inside the request message, and OnAddTransactionAsync is the
            /// handler. No storage location or provider is involved.
            /// </summary>
            public async Task<bool> AddTransactionAsync(ITransactionDefinition definition, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, nameof(AddTransactionAsync));

                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    var request = new AddTransactionRequestMessage(controller.Context.ConnectedResponse, Id, definition, null);
                    var result = await controller.HandleRequestAsync<AddTransactionRequestMessage, BooleanResponseMessage>(request, controller.OnAddTransactionAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                    // No EnsureSuccess here: whatever BooleanResponseMessage comes back is reduced
                    // to its Result. An unsuccessful response reaches the caller as a returned
                    // value rather than an exception.
                    return result.Result;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Mirrors AddTransactionAsync with RemoveTransactionRequestMessage and
            /// OnRemoveTransactionAsync, and returns Result the same way.
            /// </summary>
            public async Task<bool> RemoveTransactionAsync(ITransactionDefinition definition, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, nameof(RemoveTransactionAsync));

                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    var request = new RemoveTransactionRequestMessage(controller.Context.ConnectedResponse, Id, definition, null);
                    var result = await controller.HandleRequestAsync<RemoveTransactionRequestMessage, BooleanResponseMessage>(request, controller.OnRemoveTransactionAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                    return result.Result;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Sends the configuration inside SetConfigurationRequestMessage to
            /// OnSetConfigurationAsync. Like the transaction methods, it returns Result without
            /// calling EnsureSuccess.
            /// </summary>
            public async Task<bool> SetConfigurationAsync(IConfigurationDefinition configuration, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, nameof(SetConfigurationAsync));

                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    var request = new SetConfigurationRequestMessage(controller.Context.ConnectedResponse, Id, configuration, null);
                    var result = await controller.HandleRequestAsync<SetConfigurationRequestMessage, BooleanResponseMessage>(request, controller.OnSetConfigurationAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);

                    return result.Result;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Forwards the notification message to OnForecastUpdateNotificationRequestAsync.
            /// Unlike the other Result-returning methods, it checks the response before returning.
            /// </summary>
            public async Task<bool> ForecastUpdateNotificationAsync(IForecastUpdateNotificationRequest message, CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, nameof(ForecastUpdateNotificationAsync));

                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync(GetControllerAsync);
                    var request = new ForecastUpdateNotificationRequestMessage(controller.Context.ConnectedResponse, Id, message, null);
                    var result = await controller.HandleRequestAsync<ForecastUpdateNotificationRequestMessage, BooleanResponseMessage>(request, controller.OnForecastUpdateNotificationRequestAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false);
                    // EnsureSuccess runs before Result is read. A throw from it goes through the
                    // catch, so the caller sees the exception rather than a returned boolean.
                    result.EnsureSuccess();
                    return result.Result;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }
        }
    }
}
