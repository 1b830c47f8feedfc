/*
 * Rebuilds the Selmelix device controller from its stored JSON form and passes device and grain
 * requests on to the next handler in the pipeline. Nearly every handler has the same shape. It
 * opens a telemetry operation for the call, resolves IRequestForwarder from the TorrinixContext on
 * the graph client, and awaits NextAsync with the incoming message, returning the typed response
 * it produces. Any exception, cancellation included, is recorded on the telemetry operation and
 * turned into an exception response built from the same message, so callers always get a response
 * object rather than a thrown error. Three handlers pass an explicit forwarding timeout, and two
 * static role-permission checks answer true without forwarding anything.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Torrinix.Actors;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Responses;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Actors.HesApplications.Responses;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Torrinix.GeoEncoding;
using Torrinix.GeoEncoding.Azure;

// ReSharper disable TooManyChainedReferences

namespace Torrinix.Actors.Devices.Selmelix
{
    using Telemetry = global::Torrinix.Telemetry.Telemetry;

    public sealed partial record SelmelixDeviceController

        : EdgeDeviceController,
          ISelmelixDeviceDefinition
    {
        /// <summary>
        /// Rebuilds this device's properties from a JSON element. The same element is handed to the
        /// base constructor first, so the assignments below cover only the properties declared for
        /// this device definition. Each value is looked up by a literal key, and those keys are the
        /// stored property names, so renaming a C# property leaves its key, and the JSON it reads,
        /// unchanged.
        /// </summary>
        internal SelmelixDeviceController(JsonElement json)
            : base(json)
        {
            // The specialised serializers are given the whole element plus a key and read the
            // nested value under that key. Changing a key string here stops the matching value
            // from being picked up in existing JSON.
            ActiveControlStatus = SelmelixControlStatusJsonSerializer.TryGetSelmelixControlStatusArray(json, "activeControlStatus");
            Address = AddressJsonSerializer.TryGetAddress(json, "address");
            Color = json.TryGetString("color");
            Configuration = ComponentConfigurationJsonSerializer.TryGetComponentConfiguration(json, "configuration");
            // DeviceStatus is read from the key "status", not "deviceStatus". Keys and property
            // names do not always match in this constructor.
            DeviceStatus = SelmelixDeviceStatusJsonSerializer.TryGetSelmelixDeviceStatus(json, "status");
            // Elevation is read as an array of Int32 values, not a single number.
            Elevation = json.TryGetInt32Array("elevation");
            EntityType = json.TryGetString("entityType");
            EventAvailability = SelmelixEventAvailabilityJsonSerializer.TryGetSelmelixEventAvailability(json, "eventAvailability");
            Firmware = FirmwareDefinitionJsonSerializer.TryGetFirmwareDefinition(json, "firmware");
            GeocodePoints = GeometryJsonSerializer.TryGetGeometryArray(json, "geocodePoints");
            IsSim = json.TryGetBoolean("isSim");
            // The two dates are read as Int64 values from the shorter keys "bootDate" and
            // "logDate", not from keys named after the properties.
            LastBootDate = json.TryGetInt64("bootDate");
            LastLogRetrievalDate = json.TryGetInt64("logDate");
            // Location, LogLevel, SerialNumber and TransactionUpdateDefaultFrequencySec use the
            // non-Try readers, while every other property here uses a Try reader. LogLevel is read
            // as an unsigned 32-bit value.
            Location = GeometryJsonSerializer.GetGeometry(json, "location");
            LogLevel = json.GetUInt32("logLevel");
            Model = DeviceModelJsonSerializer.TryGetDeviceModel(json, "model");
            Passcode = json.TryGetInt32("passcode");
            SerialNumber = json.GetString("serialNumber");
            TransactionUpdateDefaultFrequencySec = json.GetInt32("transactionUpdateDefaultFrequencySec");
            UseMockData = json.TryGetBoolean("useMockData");
        }

        /// <summary>
        /// Passes a data-location request downstream and returns the SelmelixDataUriResponseMessage
        /// it produces without changing it. Nothing on the controller is read or updated along the
        /// way.
        /// </summary>
        private async ValueTask<SelmelixDataUriResponseMessage> OnGetSelmelixDataLocationAsync(
            SelmelixDataUriRequestMessage message,
            CancellationToken cancellationToken)

        {
            // The operation is disposed when the method leaves by either the return or the catch
            // path, so it covers the whole forwarded call, including the failure branch.
            using var logEvent = Telemetry.TrackOperation<SelmelixDeviceController>();
            try
            {
                // The forwarder is resolved from the context on every call, not kept in a field.
                // It is resolved inside the try, so a failure to resolve it also ends up in the
                // catch below. No timeout is given, so the forwarder's own default applies.
                return await TorrinixGraphClient
                           .TorrinixContext
                           .GetRequiredService<IRequestForwarder>()
                           .NextAsync<SelmelixDataUriRequestMessage, SelmelixDataUriResponseMessage>(message,
                                                                                               cancellationToken:
                                                                                               cancellationToken);
            }
            catch(Exception e)
            {
                // The exception is recorded on the operation before the failure response is built,
                // so the error reaches telemetry even though the caller only sees a response
                // object.
                logEvent.TrackException(e);
                // ForException builds the failure response from the same message that was
                // forwarded, with the exception wrapped by RequestException.FromException, so the
                // caller gets the declared response type on success and on failure alike.
                return SelmelixDataUriResponseMessage.ForException(message, RequestException.FromException(e));
            }
        }

        #region ChangeAvailability

        /// <summary>
        /// Handles ChangeAvailability when it arrives as a device request message. The grain
        /// variant below takes a different message type but returns the same
        /// ChangeAvailabilityResponseMessage, so callers see one response shape whichever path the
        /// request took.
        /// </summary>
        private async ValueTask<ChangeAvailabilityResponseMessage> OnChangeAvailabilityDeviceRequestAsync(
            ChangeAvailabilityRequestMessage message,
            CancellationToken cancellationToken)

        {
            using var logEvent = Telemetry.TrackOperation<SelmelixDeviceController>();
            try
            {
                // Forwarded with only the cancellation token, so the forwarder's default timeout
                // governs how long this waits.
                return await TorrinixGraphClient
                           .TorrinixContext
                           .GetRequiredService<IRequestForwarder>()
                           .NextAsync<ChangeAvailabilityRequestMessage, ChangeAvailabilityResponseMessage>(message,
                                                                                                           cancellationToken:
                                                                                                           cancellationToken);
            }
            catch(Exception e)
            {
                logEvent.TrackException(e);
                return ChangeAvailabilityResponseMessage.ForException(message, RequestException.FromException(e));
            }
        }

        /// <summary>
        /// Entry point for ChangeAvailability when it arrives as a grain request. It is kept apart
        /// from the device variant because the message type, and therefore the NextAsync type
        /// arguments, differ.
        /// </summary>
        private async ValueTask<ChangeAvailabilityResponseMessage> OnChangeAvailabilityGrainRequestAsync(
            ChangeAvailabilityGrainRequestMessage message,
            CancellationToken cancellationToken)

        {
            using var logEvent = Telemetry.TrackOperation<SelmelixDeviceController>();
            try
            {
                return await TorrinixGraphClient
                           .TorrinixContext
                           .GetRequiredService<IRequestForwarder>()
                           .NextAsync<ChangeAvailabilityGrainRequestMessage, ChangeAvailabilityResponseMessage>(message,
                                                                                                                cancellationToken:
                                                                                                                cancellationToken);
            }
            catch(Exception e)
            {
                // A failure here yields the same response type as the device variant, so the
                // caller does not need to know which entry point handled the request.
                logEvent.TrackException(e);
                return ChangeAvailabilityResponseMessage.ForException(message, RequestException.FromException(e));
            }
        }

        #endregion

        #region SelmelixGetForecastDataRequestMessage

        /// <summary>
        /// Static, so it cannot touch controller state. It answers true for every forecast-data
        /// request without looking at the message or the cancellation token. Task.FromResult is
        /// already complete, so the await finishes synchronously.
        /// </summary>
        private static async ValueTask<BooleanResponseMessage> OnGetForecastDataCheckRolePermissionsAsync(
            SelmelixGetForecastDataRequestMessage message,
            CancellationToken cancellationToken)

            => await Task.FromResult(new BooleanResponseMessage(message, true));

        #endregion

        #region SelmelixBootNotificationRequestMessage

        /// <summary>
        /// Passes a boot notification downstream and returns the BootNotificationResponseMessage it
        /// produces. This method does not update any property of this record, LastBootDate
        /// included.
        /// </summary>
        private async ValueTask<BootNotificationResponseMessage> OnBootNotificationRequestAsync(
            SelmelixBootNotificationRequestMessage message,
            CancellationToken cancellationToken)

        {
            using var logEvent = Telemetry.TrackOperation<SelmelixDeviceController>();
            try
            {
                // Uses the forwarder's default timeout. On failure the response is built by
                // BootNotificationResponseMessage.ForException, never by a successful downstream
                // reply.
                return await TorrinixGraphClient
                           .TorrinixContext
                           .GetRequiredService<IRequestForwarder>()
                           .NextAsync<SelmelixBootNotificationRequestMessage, BootNotificationResponseMessage>(message,
                                                                                                            cancellationToken:
                                                                                                            cancellationToken);
            }
            catch(Exception e)
            {
                logEvent.TrackException(e);
                return BootNotificationResponseMessage.ForException(message, RequestException.FromException(e));
            }
        }
        #endregion

        #region SelmelixSyncConfigRequestMessage

        /// <summary>
        /// Passes a configuration sync request downstream. The result is only a
        /// BooleanResponseMessage, so the caller learns whether the sync succeeded, not what
        /// changed.
        /// </summary>
        private async ValueTask<BooleanResponseMessage> OnSelmelixSyncConfigRequestAsync(
            SelmelixSyncConfigRequestMessage message,
            CancellationToken cancellationToken)

        {
            using var logEvent = Telemetry.TrackOperation<SelmelixDeviceController>();
            try
            {
                // A 30-second TimeSpan is given positionally, just before the cancellation token,
                // while the other timed handlers pass it by the name timeout.
                return await TorrinixGraphClient
                           .TorrinixContext
                           .GetRequiredService<IRequestForwarder>()
                           .NextAsync<SelmelixSyncConfigRequestMessage, BooleanResponseMessage>(message,
                                                                                             TimeSpan.FromSeconds(30),
                                                                                             cancellationToken);
            }
            catch(Exception e)
            {
                // A timeout or cancellation raised by NextAsync is caught here like any other
                // exception, so the caller receives an exception response rather than a thrown
                // error.
                logEvent.TrackException(e);
                return BooleanResponseMessage.ForException(message, RequestException.FromException(e));
            }
        }

        #endregion

        #region SelmelixWeatherForecastRequestMessage

        /// <summary>
        /// Passes a weather-forecast request downstream and returns the typed forecast response as
        /// it comes back.
        /// </summary>
        private async ValueTask<SelmelixWeatherForecastResponseMessage> OnWeatherForecastRequestAsync(
            SelmelixWeatherForecastRequestMessage message,
            CancellationToken cancellationToken)

        {
            using var logEvent = Telemetry.TrackOperation<SelmelixDeviceController>();
            try
            {
                // No explicit timeout is given, so the forwarder's default applies to this
                // request.
                return await TorrinixGraphClient
                           .TorrinixContext
                           .GetRequiredService<IRequestForwarder>()
                           .NextAsync<SelmelixWeatherForecastRequestMessage, SelmelixWeatherForecastResponseMessage>(message,
                                                                                                               cancellationToken:
                                                                                                               cancellationToken);
            }
            catch(Exception e)
            {
                logEvent.TrackException(e);
                return SelmelixWeatherForecastResponseMessage.ForException(message, RequestException.FromException(e));
            }
        }

        #endregion

        #region SelmelixGetHistoricalDataRequestMessage

        /// <summary>
        /// Same form as the forecast-data check: static, and it returns true for every
        /// historical-data request without reading the message.
        /// </summary>
        private static async ValueTask<BooleanResponseMessage> OnGetHistoricalDataCheckRolePermissionsAsync(
            SelmelixGetHistoricalDataRequestMessage message,
            CancellationToken cancellationToken)

            => await Task.FromResult(new BooleanResponseMessage(message, true));

        #endregion

        #region LogStatusNotificationRequestMessage

        /// <summary>
        /// Passes a log-status notification downstream. This method does not set
        /// LastLogRetrievalDate or any other property of the record.
        /// </summary>
        private async ValueTask<LogStatusNotificationResponseMessage> OnLogStatusNotificationRequestAsync(
            LogStatusNotificationRequestMessage message,
            CancellationToken cancellationToken)

        {
            using var logEvent = Telemetry.TrackOperation<SelmelixDeviceController>();
            try
            {
                // Forwarded with the default timeout. The response type matches the message type
                // here, unlike the Selmelix-prefixed messages that receive general responses.
                return await TorrinixGraphClient
                           .TorrinixContext
                           .GetRequiredService<IRequestForwarder>()
                           .NextAsync<LogStatusNotificationRequestMessage, LogStatusNotificationResponseMessage>(message,
                                                                                                                 cancellationToken:
                                                                                                                 cancellationToken);
            }
            catch(Exception e)
            {
                logEvent.TrackException(e);
                return LogStatusNotificationResponseMessage.ForException(message, RequestException.FromException(e));
            }
        }

        #endregion

        #region HeartbeatRequestMessage

        /// <summary>
        /// Passes a heartbeat request downstream and returns the HeartbeatResponseMessage it
        /// produces. No state on this record is changed.
        /// </summary>
        private async ValueTask<HeartbeatResponseMessage> OnHeartbeatRequestAsync(
            HeartbeatRequestMessage message,
            CancellationToken cancellationToken)

        {
            using var logEvent = Telemetry.TrackOperation<SelmelixDeviceController>();
            try
            {
                // Uses the default forwarding timeout, so a slow downstream reply counts against
                // whatever limit the forwarder applies by default.
                return await TorrinixGraphClient
                           .TorrinixContext
                           .GetRequiredService<IRequestForwarder>()
                           .NextAsync<HeartbeatRequestMessage, HeartbeatResponseMessage>(message,
                                                                                         cancellationToken:
                                                                                         cancellationToken);
            }
            catch(Exception e)
            {
                logEvent.TrackException(e);
                return HeartbeatResponseMessage.ForException(message, RequestException.FromException(e));
            }
        }

        #endregion

        #region SelmelixTransactionEventRequestMessage

        /// <summary>
        /// Transaction events get the longest explicit limit in this file, 60 seconds, twice the 30
        /// seconds given to configuration sync and control status.
        /// </summary>
        private async ValueTask<SelmelixTransactionEventResponseMessage> OnSelmelixTransactionEventRequestAsync(
            SelmelixTransactionEventRequestMessage message,
            CancellationToken cancellationToken)

        {
            using var logEvent = Telemetry.TrackOperation<SelmelixDeviceController>();
            try
            {
                // Both timeout and cancellationToken are passed by name. A timeout or cancellation
                // still ends in the catch and comes back as an exception response.
                return await TorrinixGraphClient
                               .TorrinixContext
                               .GetRequiredService<IRequestForwarder>()
                               .NextAsync<SelmelixTransactionEventRequestMessage, SelmelixTransactionEventResponseMessage>(message,
                                                                                                                     timeout:
                                                                                                                     TimeSpan
                                                                                                                        .FromSeconds(60),
                                                                                                                     cancellationToken:
                                                                                                                     cancellationToken);
            }
            catch(Exception e)
            {
                logEvent.TrackException(e);
                return SelmelixTransactionEventResponseMessage.ForException(message, RequestException.FromException(e));
            }
        }

        #endregion

        #region NotifyEventRequestMessage

        /// <summary>
        /// Passes a NotifyEvent request downstream and returns its typed response without changing
        /// it.
        /// </summary>
        private async ValueTask<NotifyEventResponseMessage> OnNotifyEventRequestAsync(
            NotifyEventRequestMessage message,
            CancellationToken cancellationToken)

        {
            using var logEvent = Telemetry.TrackOperation<SelmelixDeviceController>();
            try
            {
                return await TorrinixGraphClient
                           .TorrinixContext
                           .GetRequiredService<IRequestForwarder>()
                           .NextAsync<NotifyEventRequestMessage, NotifyEventResponseMessage>(message,
                                                                                             cancellationToken:
                                                                                             cancellationToken);
            }
            catch(Exception e)
            {
                logEvent.TrackException(e);
                return NotifyEventResponseMessage.ForException(message, RequestException.FromException(e));
            }
        }

        #endregion

        #region SelmelixEventRequestMessage

        /// <summary>
        /// Passes a Selmelix event downstream. The result is a BooleanResponseMessage, the same
        /// type used for configuration sync and grid-state changes.
        /// </summary>
        private async ValueTask<BooleanResponseMessage> OnSelmelixEventRequestAsync(
                SelmelixEventRequestMessage message,
                CancellationToken cancellationToken)

        {
            using var logEvent = Telemetry.TrackOperation<SelmelixDeviceController>();
            try
            {
                // Default timeout. A downstream failure surfaces as
                // BooleanResponseMessage.ForException, not as a false result.
                return await TorrinixGraphClient
                           .TorrinixContext
                           .GetRequiredService<IRequestForwarder>()
                           .NextAsync<SelmelixEventRequestMessage, BooleanResponseMessage>(message,
                                                                                        cancellationToken:
                                                                                        cancellationToken);
            }
            catch(Exception e)
            {
                logEvent.TrackException(e);
                return BooleanResponseMessage.ForException(message, RequestException.FromException(e));
            }
        }

        #endregion

        #region SelmelixStatusUpdateRequestMessage

        /// <summary>
        /// Passes a status update downstream. This method does not assign the DeviceStatus property
        /// read in the constructor.
        /// </summary>
        private async ValueTask<SelmelixStatusUpdateResponseMessage> OnStatusUpdateRequestAsync(
            SelmelixStatusUpdateRequestMessage message,
            CancellationToken cancellationToken)

        {
            using var logEvent = Telemetry.TrackOperation<SelmelixDeviceController>();
            try
            {
                // Forwarded with only the cancellation token, so the default timeout applies.
                return await TorrinixGraphClient
                           .TorrinixContext
                           .GetRequiredService<IRequestForwarder>()
                           .NextAsync<SelmelixStatusUpdateRequestMessage, SelmelixStatusUpdateResponseMessage>(message,
                                                                                                         cancellationToken:
                                                                                                         cancellationToken);
            }
            catch(Exception e)
            {
                logEvent.TrackException(e);
                return SelmelixStatusUpdateResponseMessage.ForException(message, RequestException.FromException(e));
            }
        }

        #endregion

        #region SelmelixControlStatusRequestMessage

        /// <summary>
        /// Passes a control-status request downstream with a named 30-second timeout, the same
        /// length as configuration sync.
        /// </summary>
        private async ValueTask<SelmelixControlStatusResponseMessage> OnControlStatusRequestAsync(
            SelmelixControlStatusRequestMessage message,
            CancellationToken cancellationToken)

        {
            using var logEvent = Telemetry.TrackOperation<SelmelixDeviceController>();
            try
            {
                return await TorrinixGraphClient
                           .TorrinixContext
                           .GetRequiredService<IRequestForwarder>()
                           .NextAsync<SelmelixControlStatusRequestMessage, SelmelixControlStatusResponseMessage>(message,
                                                                                                           timeout:
                                                                                                           TimeSpan
                                                                                                              .FromSeconds(30),
                                                                                                           cancellationToken:
                                                                                                           cancellationToken);
            }
            catch(Exception e)
            {
                // A timeout at 30 seconds ends here and comes back as a
                // SelmelixControlStatusResponseMessage built by ForException.
                logEvent.TrackException(e);
                return SelmelixControlStatusResponseMessage.ForException(message, RequestException.FromException(e));
            }
        }

        #endregion

        #region FirmwareStatusNotificationRequestMessage

        /// <summary>
        /// Accepts the Selmelix-specific firmware status message but returns the general
        /// FirmwareStatusNotificationResponseMessage, so the NextAsync type arguments pair these
        /// two types.
        /// </summary>
        private async ValueTask<FirmwareStatusNotificationResponseMessage> OnNotifyFirmwareStatusRequestAsync(
            SelmelixFirmwareStatusNotificationRequestMessage message,
            CancellationToken cancellationToken)

        {
            using var logEvent = Telemetry.TrackOperation<SelmelixDeviceController>();
            try
            {
                // Uses the default timeout. The Firmware property read in the constructor is not
                // updated here.
                return await TorrinixGraphClient
                           .TorrinixContext
                           .GetRequiredService<IRequestForwarder>()
                           .NextAsync<SelmelixFirmwareStatusNotificationRequestMessage, FirmwareStatusNotificationResponseMessage>(message,
                                                                                                                                cancellationToken:
                                                                                                                                cancellationToken);
            }
            catch(Exception e)
            {
                logEvent.TrackException(e);
                return FirmwareStatusNotificationResponseMessage.ForException(message, RequestException.FromException(e));
            }
        }

        #endregion

        #region SelmelixLoadForecastResultRequestMessage

        /// <summary>
        /// Passes a load-forecast result downstream and returns the typed response. It is one of
        /// three forecast-result handlers in this file that differ only in their message and
        /// response types.
        /// </summary>
        private async ValueTask<SelmelixLoadForecastResultResponseMessage> OnSelmelixLoadForecastResultRequestAsync(
            SelmelixLoadForecastResultRequestMessage message,
            CancellationToken cancellationToken)

        {
            using var logEvent = Telemetry.TrackOperation<SelmelixDeviceController>();
            try
            {
                // Default timeout. A failure becomes
                // SelmelixLoadForecastResultResponseMessage.ForException.
                return await TorrinixGraphClient
                           .TorrinixContext
                           .GetRequiredService<IRequestForwarder>()
                           .NextAsync<SelmelixLoadForecastResultRequestMessage, SelmelixLoadForecastResultResponseMessage>(
                               message,
                               cancellationToken: cancellationToken);
            }
            catch(Exception e)
            {
                logEvent.TrackException(e);
                return SelmelixLoadForecastResultResponseMessage.ForException(message, RequestException.FromException(e));
            }
        }

        #endregion

        #region SelmelixSolarForecastResultRequestMessage

        /// <summary>
        /// Passes a solar-forecast result downstream, in the same form as the load and
        /// EV-availability forecast handlers.
        /// </summary>
        private async ValueTask<SelmelixSolarForecastResultResponseMessage> OnSelmelixSolarForecastResultRequestAsync(
            SelmelixSolarForecastResultRequestMessage message,
            CancellationToken cancellationToken)

        {
            using var logEvent = Telemetry.TrackOperation<SelmelixDeviceController>();
            try
            {
                // Forwarded with the default timeout and only the cancellation token.
                return await TorrinixGraphClient
                           .TorrinixContext
                           .GetRequiredService<IRequestForwarder>()
                           .NextAsync<SelmelixSolarForecastResultRequestMessage, SelmelixSolarForecastResultResponseMessage>(
                               message,
                               cancellationToken: cancellationToken);
            }
            catch(Exception e)
            {
                logEvent.TrackException(e);
                return SelmelixSolarForecastResultResponseMessage.ForException(message, RequestException.FromException(e));
            }
        }

        #endregion

        #region SelmelixEvAvailabilityForecastResultRequestMessage

        /// <summary>
        /// Passes an EV-availability forecast result downstream and returns the typed response.
        /// </summary>
        private async ValueTask<SelmelixEvAvailabilityForecastResultResponseMessage>
            OnSelmelixEvAvailabilityForecastResultRequestAsync(
                SelmelixEvAvailabilityForecastResultRequestMessage message,
                CancellationToken cancellationToken)

        {
            using var logEvent = Telemetry.TrackOperation<SelmelixDeviceController>();
            try
            {
                // The long generic argument list only spreads the message and response types over
                // several lines. The call itself matches the other forecast handlers.
                return await TorrinixGraphClient
                           .TorrinixContext
                           .GetRequiredService<IRequestForwarder>()
                           .NextAsync<SelmelixEvAvailabilityForecastResultRequestMessage,
                                SelmelixEvAvailabilityForecastResultResponseMessage
                            >(message,
                              cancellationToken:
                              cancellationToken);
            }
            catch(Exception e)
            {
                logEvent.TrackException(e);
                return SelmelixEvAvailabilityForecastResultResponseMessage.ForException(message,
                    RequestException.FromException(e));
            }
        }

        #endregion

        #region Hes Application Request Message
        /// <summary>
        /// The only public handler in this file. It takes the general HesApplicationRequestMessage,
        /// while a private overload in the other part takes SelmelixHesApplicationRequestMessage.
        /// C# picks between them by the argument's static type.
        /// </summary>
        public async ValueTask<HesApplicationResponseMessage> OnSendHesApplicationRequestAsync(HesApplicationRequestMessage message, CancellationToken cancellationToken)
        {
            // The telemetry operation is opened with HesApplicationInstallationController as its
            // type argument rather than this controller.
            using var logEvent = Telemetry.TrackOperation<HesApplicationInstallationController>();
            try
            {
                // Default timeout. The message is forwarded unchanged and the response is returned
                // as it arrives.
                return await TorrinixGraphClient
                    .TorrinixContext
                    .GetRequiredService<IRequestForwarder>()
                    .NextAsync<HesApplicationRequestMessage, HesApplicationResponseMessage>(message, cancellationToken: cancellationToken);
            }
            catch (Exception e)
            {
                // Failures are recorded on the operation opened above and returned as
                // HesApplicationResponseMessage.ForException.
                logEvent.TrackException(e);
                return HesApplicationResponseMessage.ForException(message, RequestException.FromException(e));
            }
        }
        #endregion
    }
}
