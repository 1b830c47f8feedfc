/*
 * Takes each typed request the SELMELIX controller receives and passes it unchanged to the
 * IRequestForwarder resolved from TorrinixGraphClient.TorrinixContext, then returns the typed
 * response that comes back. Each forwarding handler opens a telemetry operation named after
 * itself, and on any exception it records the failure and returns the response type's ForException
 * result, built with Graph.RequestException.FromException. Callers therefore get a response value
 * on both success and failure and never an exception. The handlers share no state: each looks up
 * the forwarder on its own call, so they can run in any order. Three role-permission checks answer
 * true at once without forwarding, and only the grain configuration and phase handlers pass an
 * explicit timeout.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix.Protocol;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Responses;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.Responses;
using Microsoft.Extensions.Logging;
using IRequestForwarder = Torrinix.Messaging.IRequestForwarder;


#nullable enable

namespace Torrinix.Actors.Devices.Selmelix;

public sealed partial record SelmelixDeviceController
{
    /// <summary>
    /// Forwards a grain control request for the SELMELIX device.
    /// </summary>
    private async ValueTask<SelmelixControlResponseMessage> OnSendSendGrainControlAsync(
        SelmelixControlGrainRequestMessage message,
        CancellationToken cancellationToken)
    {
        // The tracking scope opens before the try so the catch can still record on it. The using
        // declaration disposes it when the method returns, whether it returns the forwarded result
        // or the error response. The operation name is a string literal, so renaming the method
        // does not rename the telemetry operation.
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnSendSendGrainControlAsync");
        try
        {
            // The forwarder is resolved on every call, not cached. Because the lookup sits inside
            // the try, a failure to resolve it is handled the same way as a failed forward. Only
            // the cancellation token is passed, so no explicit timeout applies here, unlike the
            // configuration and phase handlers further down.
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<SelmelixControlGrainRequestMessage, SelmelixControlResponseMessage>(message,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            // The exception is recorded on the scope before it is converted, so telemetry keeps
            // the original failure even though the caller only sees a response object.
            trackContext.TrackException(e);
            // Catching Exception also catches cancellation, so a cancelled token yields an error
            // response instead of an OperationCanceledException reaching the caller. The original
            // request is handed to ForException, so the error response is built from the same
            // message that was forwarded.
            return SelmelixControlResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }


    /// <summary>
    /// Forwards a clean data control request for the SELMELIX device.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnSendControlCleanDataAsync(
        SelmelixControlCleanDataRequestMessage message,
        CancellationToken cancellationToken)
    {
        // Follows the same scope, forward and convert steps as the grain control handler. The
        // reply here is the shared BooleanResponseMessage rather than a device-specific response
        // type.
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnSendControlCleanDataAsync");
        try
        {
            // The response type named in NextAsync and the type whose ForException the catch calls
            // must be the same. Both paths return the method's declared type, so changing one
            // means changing the other.
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<SelmelixControlCleanDataRequestMessage, BooleanResponseMessage>(message,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            // Failures in handlers that answer with a boolean reply go through
            // BooleanResponseMessage.ForException, whatever the request type was.
            return BooleanResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }


    /// <summary>
    /// Forwards a status update for the SELMELIX device.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnGetSelmelixStatusUpdateAsync(SelmelixStatusUpdateRequestMessage message,
        CancellationToken cancellationToken)
    {
        // Although the name starts with Get, this handler passes a status update on and returns
        // only a boolean outcome, not status data.
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnGetSelmelixStatusUpdateAsync");
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<SelmelixStatusUpdateRequestMessage, BooleanResponseMessage>(message,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            return BooleanResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }

    /// <summary>
    /// Sends a reboot request to the Selmelix device
    /// </summary>
    private async ValueTask<SelmelixResetResponseMessage> OnResetSelmelixRequestAsync(SelmelixResetRequestMessage message,
        CancellationToken cancellationToken)
    {
        // This reset handler takes SelmelixResetRequestMessage and returns the dedicated
        // SelmelixResetResponseMessage. The grain reset handler below takes a different request
        // type and returns a boolean reply, so the request type alone decides which path runs.
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnResetSelmelixRequestAsync");
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<SelmelixResetRequestMessage, SelmelixResetResponseMessage>(message,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            return SelmelixResetResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }


    /// <summary>
    /// Forwards a reset request for the SELMELIX grain.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnSelmelixGrainResetRequestAsync(
        SelmelixGrainResetRequestMessage message, CancellationToken cancellationToken)
    {
        // This is the grain-side reset. It uses SelmelixGrainResetRequestMessage and a boolean
        // reply, as opposed to the device reset above with its own response type.
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnSelmelixGrainResetRequestAsync");
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<SelmelixGrainResetRequestMessage, BooleanResponseMessage>(message,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            return BooleanResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }

    /// <summary>
    ///     Sets new owner to the existing SELMELIX grain.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnSetOwnerRequestAsync(SetOwnerRequestMessage message,
        CancellationToken cancellationToken)
    {
        // Setting an owner reports only success or failure through BooleanResponseMessage. Reading
        // owner details goes through the separate OwnerInfo handler.
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnSetOwnerRequestAsync");
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<SetOwnerRequestMessage, BooleanResponseMessage>(message,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            return BooleanResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }

    /// <summary>
    ///  Sends a firmware update request to the Selmelix device.
    /// </summary>
    private async ValueTask<UpdateFirmwareResponseMessage> OnUpdateFirmwareRequestAsync(
        UpdateFirmwareRequestMessage message, CancellationToken cancellationToken)
    {
        // This firmware handler takes the general UpdateFirmwareRequestMessage and returns
        // UpdateFirmwareResponseMessage.
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnUpdateFirmwareRequestAsync");
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<UpdateFirmwareRequestMessage, UpdateFirmwareResponseMessage>(message,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            return UpdateFirmwareResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }

    /// <summary>
    ///  Sends a firmware update request to the Selmelix device. 
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnSelmelixUpdateFirmwareRequestAsync(
        SelmelixUpdateFirmwareRequestMessage message, CancellationToken cancellationToken)
    {
        // This second firmware handler takes SelmelixUpdateFirmwareRequestMessage and returns only
        // a boolean reply. The two firmware paths differ only in their message types, so a caller
        // chooses between them by the request it sends.
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnSelmelixUpdateFirmwareRequestAsync");
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<SelmelixUpdateFirmwareRequestMessage, BooleanResponseMessage>(message,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            return BooleanResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }


    /// <summary>
    /// Forwards the firmware installation date update for the SELMELIX grain.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnSelmelixUpdateFirmwareInstallationDateRequestAsync(
        FirmwareUpdateInstallationDateRequestMessage message, CancellationToken cancellationToken)
    {
        // The installation date change is forwarded as its own
        // FirmwareUpdateInstallationDateRequestMessage and is answered with a boolean reply,
        // separately from both firmware update handlers.
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnSelmelixUpdateFirmwareInstallationDateRequestAsync");
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<FirmwareUpdateInstallationDateRequestMessage, BooleanResponseMessage>(message,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            return BooleanResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }


    /// <summary>
    /// sends a message to trigger the Selmelix to send the event with the specified message
    /// </summary>
    private async ValueTask<SelmelixTriggerMessageResponseMessage> OnSelmelixTriggerMessageAsync(
        SelmelixTriggerMessageRequestMessage message, CancellationToken cancellationToken)
    {
        // The trigger request goes out unchanged. Whatever the device sends as a result is not
        // handled here; only the SelmelixTriggerMessageResponseMessage from the forwarder is
        // returned.
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnSelmelixTriggerMessageAsync");
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<SelmelixTriggerMessageRequestMessage, SelmelixTriggerMessageResponseMessage>(message,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            return SelmelixTriggerMessageResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }


    /// <summary>
    /// Requests the owner details of the SELMELIX device.
    /// </summary>
    private async ValueTask<OwnerInfoResponseMessage> OnOwnerInfoRequestMessageAsync(OwnerInfoRequestMessage message,
        CancellationToken cancellationToken)
    {
        // Owner details come back in OwnerInfoResponseMessage. On failure, the same type's
        // ForException supplies the error response.
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnOwnerInfoRequestMessageAsync");
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<OwnerInfoRequestMessage, OwnerInfoResponseMessage>(message,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            return OwnerInfoResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }

    /// <summary>
    /// This permission check always grants. It returns a BooleanResponseMessage with true and null
    /// for its request, reads nothing else from the message, ignores the token, and neither
    /// forwards nor opens a telemetry scope.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnGetTransactionsCheckRolePermissionsAsync(
        SelmelixGetTransactionsRequestMessage message, CancellationToken cancellationToken)
    {
        // Task.FromResult gives an already completed task, so the await finishes synchronously.
        // The method keeps the async ValueTask shape of the forwarding handlers without ever
        // suspending.
        return
            await Task.FromResult(new BooleanResponseMessage(message, true, null));
    }


    /// <summary>
    /// The forecast permission check works the same way as the transactions check above. It always
    /// returns true, ignores the message contents and the token, and records no telemetry.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnGetForecastCheckRolePermissionsAsync(
        SelmelixGetForecastRequestMessage message, CancellationToken cancellationToken)
    {
        return
            await Task.FromResult(new BooleanResponseMessage(message, true, null));
    }
    
    /// <summary>
    /// Unlike the forecast permission check just above, the forecast update notification is
    /// forwarded and tracked, so its boolean reply comes from the forwarder.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnForecastUpdateNotificationRequestAsync(
        ForecastUpdateNotificationRequestMessage message, CancellationToken cancellationToken)
    {
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnForecastUpdateNotificationRequestAsync");
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<ForecastUpdateNotificationRequestMessage, BooleanResponseMessage>(message,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            return BooleanResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }


    /// <summary>
    /// Forwards a log request for the SELMELIX device.
    /// </summary>
    private async ValueTask<GetLogResponseMessage> OnGetLogRequestAsync(GetLogRequestMessage message,
        CancellationToken cancellationToken)
    {
        // Log requests are forwarded as is, and the reply type is GetLogResponseMessage.
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnGetLogRequestAsync");
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<GetLogRequestMessage, GetLogResponseMessage>(message,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            return GetLogResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }
    

    /// <summary>
    /// Requests the values of the given variables from the SELMELIX device.
    /// </summary>
    private async ValueTask<GetVariablesResponseMessage> OnGetVariablesRequestAsync(
        GetVariablesRequestMessage message, CancellationToken cancellationToken)
    {
        // The requested variable names travel inside the GetVariablesRequestMessage. This handler
        // neither reads nor checks them before forwarding.
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnGetVariablesRequestAsync");
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<GetVariablesRequestMessage, GetVariablesResponseMessage>(message,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            return GetVariablesResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }

    /// <summary>
    /// Sets the display message for a SELMELIX device. 
    /// </summary>
    private async ValueTask<SetDisplayMessageResponseMessage> OnSetDisplayMessageAsync(
        SetDisplayMessageRequestMessage message, CancellationToken cancellationToken)
    {
        // The display message request goes through unchanged. Success and failure both come back
        // as SetDisplayMessageResponseMessage.
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnSetDisplayMessageAsync");
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<SetDisplayMessageRequestMessage, SetDisplayMessageResponseMessage>(message,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            return SetDisplayMessageResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }

    /// <summary>
    /// This is request for a SELMELIX device to update its configuration. 
    /// </summary>
    private async ValueTask<SetVariablesResponseMessage> OnSetConfigurationValuesDeviceAsync(
        SetVariablesRequestMessage message, CancellationToken cancellationToken)
    {
        // Despite the configuration wording in its name, this handler forwards a
        // SetVariablesRequestMessage and returns SetVariablesResponseMessage without a timeout.
        // The grain configuration handler below uses different message types and a 30-second
        // timeout.
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnSetConfigurationValuesDeviceAsync");
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<SetVariablesRequestMessage, SetVariablesResponseMessage>(message,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            return SetVariablesResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }


    /// <summary>
    /// Forwards a configuration update for the SELMELIX grain, waiting up to 30 seconds for the answer.
    /// </summary>
    private async ValueTask<SetConfigurationGrainResponseMessage> OnSetConfigurationGrainAsync(
        SetConfigurationGrainRequestMessage message, CancellationToken cancellationToken)
    {
        // This is the only handler that gives the forwarder a 30-second limit, so its scope can
        // stay open longer than the scopes of handlers that pass no timeout.
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnSetConfigurationGrainAsync");
        try
        {
            // 30 seconds is three times the 10 seconds given to the phase handlers. Changing the
            // value here affects only grain configuration updates.
            var timeout = TimeSpan.FromSeconds(30);
            // The timeout is passed positionally, together with the caller's token. If either ends
            // the wait by throwing, the catch below turns that exception into a
            // SetConfigurationGrainResponseMessage error result.
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<SetConfigurationGrainRequestMessage, SetConfigurationGrainResponseMessage>(
                    message, timeout, cancellationToken 
                    );
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            return SetConfigurationGrainResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }


    /// <summary>
    /// Grants the role permissions for a device telemetry request message.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnGetDeviceTelemetryCheckRolePermissionsAsync(
        DeviceTelemetryRequestMessage message, CancellationToken cancellationToken)
    {
        // The device telemetry permission check always grants. It returns true with null for any
        // DeviceTelemetryRequestMessage, does no lookup, and records no telemetry.
        return
            await Task.FromResult(new BooleanResponseMessage(message, true, null));
    }

    /// <summary>
    /// Forwards a SelmelixStartTransactionRequestMessage and returns
    /// RequestStartTransactionResponseMessage, so the request type is device-specific while the
    /// reply type is not. No timeout is passed.
    /// </summary>
    private async ValueTask<RequestStartTransactionResponseMessage> OnRequestStartTransactionRequestAsync(
        SelmelixStartTransactionRequestMessage message, CancellationToken cancellationToken)
    {
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnRequestStartTransactionRequestAsync");
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<SelmelixStartTransactionRequestMessage, RequestStartTransactionResponseMessage>(message,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            return RequestStartTransactionResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }

    /// <summary>
    /// The stop handler mirrors the start handler: a device-specific request, a general
    /// RequestStopTransactionResponseMessage reply, and the caller's token as the only limit.
    /// </summary>
    private async ValueTask<RequestStopTransactionResponseMessage> OnRequestStopTransactionRequestAsync(
        SelmelixStopTransactionRequestMessage message, CancellationToken cancellationToken)
    {
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnRequestStopTransactionRequestAsync");
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<SelmelixStopTransactionRequestMessage, RequestStopTransactionResponseMessage>(message,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            return RequestStopTransactionResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }

    /// <summary>
    /// Requests all the details of a specific device.
    /// </summary>
    private async ValueTask<DeviceDetailsResponseMessage> OnDeviceDetailsRequestAsync(
        DeviceDetailsRequestMessage message, CancellationToken cancellationToken)
    {
        // Device details are fetched through the same forwarder path. A failure produces a
        // DeviceDetailsResponseMessage built by ForException rather than an empty or partial
        // result.
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnDeviceDetailsRequestAsync");
        try
        {
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<DeviceDetailsRequestMessage, DeviceDetailsResponseMessage>(message,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            return DeviceDetailsResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }


    /// <summary>
    /// Starts the phases.
    /// </summary>
    private async ValueTask<SelmelixStartPhaseResponseMessage> OnStartSelmelixPhaseRequestAsync(
        SelmelixStartPhaseRequestMessage message,
        CancellationToken cancellationToken)
    {
        // The phase handlers are the only ones besides grain configuration that set a timeout. The
        // start handler's timeout is a local value, so it can be changed independently of the stop
        // handler's.
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnStartSelmelixPhaseRequestAsync");
        try
        {
            // The 10-second limit is passed to NextAsync along with the token. If the forward
            // throws when the limit is reached, the catch returns a
            // SelmelixStartPhaseResponseMessage error instead.
            var timeout = TimeSpan.FromSeconds(10);
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<SelmelixStartPhaseRequestMessage, SelmelixStartPhaseResponseMessage>(message, timeout,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            return SelmelixStartPhaseResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }

    /// <summary>
    /// Stops the phases of the charging process. 
    /// </summary>
    private async ValueTask<SelmelixStopPhaseResponseMessage> OnStopSelmelixPhaseRequestAsync(
        SelmelixStopPhaseRequestMessage message,
        CancellationToken cancellationToken)
    {
        // The stop handler follows the same steps as the start handler, with
        // SelmelixStopPhaseRequestMessage and SelmelixStopPhaseResponseMessage as its types.
        using var trackContext = Torrinix.Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>(null, "OnStopSelmelixPhaseRequestAsync");
        try
        {
            // This uses the same 10 seconds as the start handler but holds the value separately.
            // Changing one phase limit does not change the other.
            var timeout = TimeSpan.FromSeconds(10);
            return await TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                .NextAsync<SelmelixStopPhaseRequestMessage, SelmelixStopPhaseResponseMessage>(message, timeout,
                    cancellationToken: cancellationToken);
        }
        catch (Exception e)
        {
            trackContext.TrackException(e);
            // As in every forwarding handler, the error response is built from the stop request
            // itself, so the caller receives a stop-phase response type on failure as well as on
            // success.
            return SelmelixStopPhaseResponseMessage.ForException(message, Graph.RequestException.FromException(e));
        }
    }
}
