/*
 * Runs the controller-side handlers for the reset, register, reinitialize and heartbeat requests
 * that the request builder's methods pass to HandleRequestAsync. Each handler opens a telemetry
 * operation, resolves an IRequestForwarder from the TorrinixContext, forwards the message and
 * returns the reply unchanged. A thrown exception is recorded and turned into a failed response
 * message, so the caller's EnsureSuccess check decides whether to throw. The control status
 * callback is answered locally with a true result and is not forwarded.
 */
using System;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Torrinix.Actors;
using Torrinix.Actors.Applications.ClientApplications.Requests;
using Torrinix.Actors.Applications.ClientApplications.Responses;
using Torrinix.Actors.Authorization;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Telemetry;
using Torrinix.Text.Json;

#pragma warning disable



namespace Torrinix.Actors.Applications.ClientApplications;

/// <summary>
/// Represents a <see cref="ITorrinixClientApplication"/> that is associated with a physical device to process requests and provide responses to the physical device.
/// </summary>
public sealed partial record TorrinixClientApplicationController : ApplicationController, ITorrinixClientApplication, ITorrinixClientApplicationDefinition
{
    ///<inheritdoc/>
    protected override Type EqualityContract => typeof(TorrinixClientApplicationController);

    /// <summary>
    /// Handler given to HandleRequestAsync by ResetAsync; the forwarder's reply is returned exactly
    /// as received.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnResetApplicationAsync(ResetClientApplicationRequestMessage message, CancellationToken cancellationToken)
    {
        // The using scope keeps the operation open until the forwarded call finishes or fails, so
        // its span covers the round trip.
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixClientApplicationController>();

        try
        {
            // The forwarder is resolved on each call rather than cached, so it always comes from
            // the current TorrinixContext. No timeout is given here, unlike the heartbeat handler.
            return await TorrinixGraphClient.TorrinixContext
                .GetRequiredService<IRequestForwarder>()
                .NextAsync<ResetClientApplicationRequestMessage, BooleanResponseMessage>(message, cancellationToken: cancellationToken);
        }
        catch (Exception exception)
        {
            // The exception is recorded here and not rethrown, so it reaches the caller only
            // through the response message.
            operation.TrackException(exception);
            // The failed response keeps a link to the original message, and EnsureSuccess in
            // ResetAsync throws from it.
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }

    /// <summary>
    /// Handler used by RegisterAsync; it forwards the message in the same way as the reset handler.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnRegisterApplicationAsync(RegisterClientApplicationRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixClientApplicationController>();

        try
        {
            return await TorrinixGraphClient.TorrinixContext
                .GetRequiredService<IRequestForwarder>()
                .NextAsync<RegisterClientApplicationRequestMessage, BooleanResponseMessage>(message, cancellationToken: cancellationToken);
        }
        catch (Exception exception)
        {
            // The forwarding failure is recorded before it is turned into a response message.
            operation.TrackException(exception);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }

    /// <summary>
    /// Handler used by ReinitializeAsync; as with reset and register, the forwarder gets no timeout
    /// of its own.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnReinitializeApplicationAsync(ReinitializeClientApplicationRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixClientApplicationController>();

        try
        {
            return await TorrinixGraphClient.TorrinixContext
                .GetRequiredService<IRequestForwarder>()
                .NextAsync<ReinitializeClientApplicationRequestMessage, BooleanResponseMessage>(message, cancellationToken: cancellationToken);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            // The failed response is returned instead of thrown, and ReinitializeAsync calls
            // EnsureSuccess on it.
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }

    /// <summary>
    /// Handler used by SendHeartbeatAsync; its reply carries the
    /// IClientApplicationHeartbeatResponse that the request side returns.
    /// </summary>
    private async ValueTask<HeartbeatResponseMessage> OnHeartbeatRequestAsync(HeartbeatRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixClientApplicationController>();

        try
        {
            // A fixed ten-second timeout is passed to the forwarder along with the caller's
            // cancellation token.
            return await TorrinixGraphClient.TorrinixContext
                .GetRequiredService<IRequestForwarder>()
                .NextAsync<HeartbeatRequestMessage, HeartbeatResponseMessage>(message, TimeSpan.FromSeconds(10), cancellationToken);
        }
        catch (Exception exception)
        {
            operation.TrackException(exception);
            // The failure comes back as a HeartbeatResponseMessage, so SendHeartbeatAsync calls
            // EnsureSuccess on it before reading Result.
            return HeartbeatResponseMessage.ForException(message, RequestException.FromException(exception));
        }
    }

    /// <summary>
    /// Acknowledges a control status callback.
    /// </summary>
    private static async ValueTask<BooleanResponseMessage> OnNotifyControlStatusCallbackAsync(ControlStatusCallbackRequestMessage message) => await Task.FromResult<BooleanResponseMessage>(new(message, true));
}
