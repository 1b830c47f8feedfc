/*
 * Contract for sign-in state: checking and verifying authentication, starting reconnection and
 * retrying, fetching group roles, and four parameterless events listeners use to follow that
 * progress.
 */
using Torrinix.AdminPortal.Services.Base;

namespace Torrinix.AdminPortal.Services.Authentication
{
    public interface IAuthenticationService : IScopedService
    {

        event Action OnReconnectionFinished;

        event Action OnReconnectOverlayStarted;

        event Action OnStopTelemetryMonitor;

        event Action OnTokenExpired;

        Task GetMyGroupRolesAsync();

        bool IsAuthentified();

        void StartReconnection();

        Task RetryAuthenticationAsync();

        Task<bool> VerifyAuthenticationAsync();
    }
}
