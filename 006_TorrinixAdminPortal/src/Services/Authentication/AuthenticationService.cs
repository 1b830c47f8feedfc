/*
 * Keeps the signed-in user connected to the Torrinix graph, loads the user's application and group
 * roles, and recovers from lost connections using two repeating timers. VerifyAuthenticationAsync
 * starts the reconnect timer, warns when the token is near expiry, then calls
 * InnerVerifyAuthenticationAsync. Under a lock, that method creates the graph client, starts the
 * keep-alive monitor and loads roles. Keep-alive ticks ping the backend, and a connection failure
 * calls StartReconnection, which sets the shared ReconnectionStarted flag in AppData and stops the
 * monitor. The next reconnect tick then discards the client and connects again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using Torrinix.Actors;
using Torrinix.Actors.Authorization;
using Torrinix.AdminPortal.Authentication;
using Torrinix.Client;
using Torrinix.Common;
using Torrinix.Graph;
using Torrinix.Graph.Responses;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Services.Base;
using Torrinix.AdminPortal.Services.Event;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Services.Store;
using Microsoft.Extensions.DependencyInjection;


namespace Torrinix.AdminPortal.Services.Authentication
{
    internal class AuthenticationService: IAuthenticationService, IScopedService, IDisposable
    {
        /// <summary>
        /// Seconds between keep-alive pings once a client exists.
        /// </summary>
        private const long KeepConnectDurationSec = 60; // 60s
        /// <summary>
        /// Seconds between reconnect ticks, also used as the early-warning window for token expiry.
        /// </summary>
        private const long ReconnectionDurationSec = 90;  // 90s

        
        private readonly AppData appStorage;
        /// <summary>
        /// Initial count 1 lets one caller at a time create the graph client, so concurrent timer
        /// ticks and page calls cannot each build one.
        /// </summary>
        private readonly SemaphoreSlim asyncLock = new SemaphoreSlim(1);
        private readonly TorrinixWebContextProvider torrinixWebContextProvider;
        private readonly IEventbusService eventBusService;
        private readonly NavigationManager navigationManager;
        /// <summary>
        /// Started on the first VerifyAuthenticationAsync call and left running until Dispose; each
        /// tick runs ReconnectTorrinix.
        /// </summary>
        private readonly System.Timers.Timer reconnectTimer;
        private readonly IUserRoleStore userRoleStore;
        /// <summary>
        /// Runs KeepConnectionAlive; started after a successful connect and stopped when a
        /// reconnection begins.
        /// </summary>
        private readonly System.Timers.Timer websocketMonintorTimer;

        private bool disposed;

        public AuthenticationService(IServiceProvider serviceProvider)
        {
            navigationManager = serviceProvider.GetRequiredService<NavigationManager>();
            appStorage = serviceProvider.GetRequiredService<AppData>();
            eventBusService = serviceProvider.GetRequiredService<IEventbusService>();
            torrinixWebContextProvider = serviceProvider.GetRequiredService<TorrinixWebContextProvider>();

            // Intervals are in milliseconds, so 90 s becomes 90000; System.Timers.Timer repeats by
            // default and raises Elapsed on a thread-pool thread.
            this.reconnectTimer = new System.Timers.Timer
            {
                Interval = ReconnectionDurationSec * 1000
            };
            
            this.websocketMonintorTimer = new System.Timers.Timer
            {
                Interval = KeepConnectDurationSec * 1000
            };

            // Handlers are only wired here; neither timer fires until Start is called.
            this.reconnectTimer.Elapsed += ReconnectTorrinix;
            this.websocketMonintorTimer.Elapsed += KeepConnectionAlive;

            this.userRoleStore = serviceProvider.GetRequiredService<IUserRoleStore>();
        }

        public event Action OnReconnectionFinished;

        public event Action OnReconnectOverlayStarted;

        public event Action OnStopTelemetryMonitor;

        public event Action OnTokenExpired;

        public virtual void Dispose()
        {
            // A second Dispose call returns here, so the timers and semaphore are disposed once.
            if (this.disposed)
            {
                return;
            }

            this.reconnectTimer.Dispose();
            this.websocketMonintorTimer.Dispose();

            asyncLock.Dispose();

            this.disposed = true;

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Loads the user's roles per group into AppData.UserGroupRoles, which IsAuthentified
        /// requires to be non-null.
        /// </summary>
        public async Task GetMyGroupRolesAsync()
        {
            // Without a connection yet (a page opened directly), connecting loads the group roles.
            if (this.appStorage.GraphClient is null)
            {
                await this.VerifyAuthenticationAsync();
                return;
            }

            try
            {
                IEnumerable<IGroupRole> rolesByGroup = await this.appStorage.GraphClient.Principals.Users.Me.Groups.Request().GetGroupRolesAsync().ConfigureAwait(false);
                // Roles are grouped by GroupId and each group's roles are merged into one user
                // role; entries (G1, A) and (G1, B) become a single key G1 mapped from [A, B].
                this.appStorage.UserGroupRoles = rolesByGroup
                    .GroupBy(r => r.GroupId)
                    .ToDictionary(
                        group => group.Key,
                        group => (group.Select(g => g.Role)).ToUserRole()
                    );
            }
            catch (Exception e)
            {
                // Only connection failures start a reconnection, and only if none is already
                // running. Any failure leaves UserGroupRoles unchanged and is reported on the
                // event bus.
                if (e.IsConnectionException() && !this.appStorage.ReconnectionStarted)
                {
                    this.StartReconnection();
                }

                this.eventBusService.Publish(new ErrorEvent
                {
                    Ex = e,
                    SendToAppInsight = true
                });
                
                return;
            }
        }

        public bool IsAuthentified()
        {
            // All three parts must be loaded; a client without roles still counts as not
            // authenticated.
            return this.appStorage.GraphClient != null
                && this.userRoleStore.UserApplicationRoles.HasValue
                && this.appStorage.UserGroupRoles != null;
        }

        public async Task RetryAuthenticationAsync()
        {
            // Returns at once while another reconnection is in progress.
            if (this.appStorage.ReconnectionStarted)
            {
                return;
            }

            // With the flag set, InnerVerifyAuthenticationAsync raises OnReconnectionFinished and
            // clears the flag once a new client is obtained.
            this.appStorage.ReconnectionStarted = true;

            Console.WriteLine($"RetryAuthentication {DateTime.Now}");

            this.OnStopTelemetryMonitor?.Invoke();

            // Clearing the token cache and the client makes InnerVerifyAuthenticationAsync build a
            // fresh client instead of returning on its fast path.
            await this.torrinixWebContextProvider.CleanTorrinixGraphAsync();
            this.appStorage.GraphClient = null;

            await this.InnerVerifyAuthenticationAsync();
        }

        public void StartReconnection()
        {
            // Setting the flag makes the next ReconnectTorrinix tick clear the graph and reconnect.
            this.appStorage.ReconnectionStarted = true;

            this.OnReconnectOverlayStarted?.Invoke();

            this.eventBusService.Publish(new ReconnectionEvent
            {
                Message = $"StartReconnection start {DateTime.Now.ToString()}"
            });

            Console.WriteLine($"StartReconnection {DateTime.Now}");

            // Stops keep-alive pings against the broken client while waiting for the next
            // reconnect tick.
            this.StopWebsocketMonitor();
        }

        public async Task<bool> VerifyAuthenticationAsync()
        {
            if (!this.reconnectTimer.Enabled)
            {
                this.reconnectTimer.Start();
            }

            if (!this.appStorage.ReconnectionStarted)
            {
                // Warns when the token has less than the reconnect interval (90 s) left, so
                // subscribers can refresh it before the next ReconnectTorrinix tick finds it
                // expired. The check is skipped while a reconnection is in progress.
                if ((this.torrinixWebContextProvider.Expiration - DateTimeOffset.Now) < TimeSpan.FromSeconds(ReconnectionDurationSec))
                {
                    Console.WriteLine($"Re-VerifyAuthenticationAsync before token Expired, {this.torrinixWebContextProvider.Expiration.ToLocalTime().ToString()}. {DateTime.Now.ToString()}");
                    this.OnTokenExpired?.Invoke();
                }
            }

            return await this.InnerVerifyAuthenticationAsync();
        }

        private void GetUserApplicationRoles()
        {
            // Application roles are read once; after they are stored, later calls do nothing.
            if (this.userRoleStore.UserApplicationRoles.HasValue)
            {
                return;
            }

            IReadOnlyList<RoleQualifier> roles = this.torrinixWebContextProvider.ApplicationRoles;

            // A null or empty role list is reported, and the store stays empty, so IsAuthentified
            // keeps returning false.
            if (roles is null || roles.Count == 0)
            {
                eventBusService.Publish(new ErrorEvent
                {
                    Ex = new ArgumentException("RoleQualifier"),
                    SendToAppInsight = true
                });

                return;
            }

            this.userRoleStore.UpdateUserApplicationRoles(roles.ToUserRole());
        }

        private async Task<bool> InnerVerifyAuthenticationAsync()
        {
            // Fast path without the lock; the check is repeated after WaitAsync because another
            // caller may have connected meanwhile.
            if (this.appStorage.GraphClient != null)
            {
                return this.IsAuthentified();
            }

            await this.asyncLock.WaitAsync();
            try
            {
                if (this.appStorage.GraphClient != null)
                {
                    return this.IsAuthentified();
                }

                Console.WriteLine("InnerVerifyAuthenticationAsync is starting" + DateTime.Now.ToString());

                // do StartAuthentication
                this.appStorage.GraphClient = await this.torrinixWebContextProvider.GetTorrinixGraphClientAsync(false);

                // A null client is turned into an ArgumentNullException, which the handler below
                // treats like other connect failures unless its message mentions IIdentity.
                Guard.Throw.ArgumentNullException(this.appStorage.GraphClient is null, nameof(this.appStorage.GraphClient));

                this.StartWebSocketMonitor();

                // The reconnection flag is cleared only after a client was obtained, so a failed
                // attempt leaves the next reconnect tick to retry.
                if (this.appStorage.ReconnectionStarted)
                {
                    this.OnReconnectionFinished?.Invoke();
                    this.appStorage.ReconnectionStarted = false;
                }

                Console.WriteLine("InnerVerifyAuthenticationAsync connected. Token Expiration:" + this.torrinixWebContextProvider.Expiration.ToLocalTime().ToString());

                this.GetUserApplicationRoles();

                // The client is already set here, so this queries group roles directly instead of
                // calling back into VerifyAuthenticationAsync, which would wait on the held lock.
                await this.GetMyGroupRolesAsync();

                return this.IsAuthentified();
            }
            catch (ArgumentNullException ex)
            {
                // A message about IIdentity leads to dropping the client and logging out to the
                // login page; any other null argument starts a reconnection. Both paths continue
                // to the final return.
                if (ex.Message.Contains("IIdentity"))
                {
                    this.appStorage.GraphClient = null;
                    this.navigationManager.NavigateToLogout("/authentication/logout", "/login");
                }
                else
                {
                    this.StartReconnection();
                }
            }
            catch (Exception)
            {
                this.StartReconnection();
                return this.IsAuthentified();
            }
            finally
            {
                // Runs on every path, including the early return, so the next caller can acquire
                // the lock.
                this.asyncLock.Release();
            }

            return this.IsAuthentified();
        }

        private async void KeepConnectionAlive(Object sender, ElapsedEventArgs e)
        {
            // Each 60 s tick first verifies; if the client is null, this also tries to connect.
            await this.VerifyAuthenticationAsync();

            if (this.appStorage.GraphClient is null)
            {
                return;
            }

            try
            {
                Console.WriteLine($"KeepConnectionAlive: begin to call backend: {DateTime.Now}");

                bool response = await this.appStorage.GraphClient.TorrinixApplication.Request().KeepConnectionAliveAsync();

                Console.WriteLine($"KeepConnectionAlive: call ended : {DateTime.Now}, get a response from torrinix : {response}");
            }
            catch (Exception ex)
            {
                // Non-connection errors from the ping are ignored, and the monitor keeps running.
                if (ex.IsConnectionException())
                {
                    if (!this.appStorage.ReconnectionStarted)
                    {
                        this.StartReconnection();
                    }
                }
            }
        }

        private async void ReconnectTorrinix(Object sender, ElapsedEventArgs e)
        {
            // While a reconnection is flagged, each 90 s tick discards the cached token and client
            // so the verify call below must connect again. Without the flag, the tick only
            // rechecks expiry and returns through the fast path.
            if (this.appStorage.ReconnectionStarted)
            {
                Console.WriteLine($"ReconnectTorrinix retry" + DateTime.Now.ToString());

                // clean up token cache
                await this.torrinixWebContextProvider.CleanTorrinixGraphAsync();
                this.appStorage.GraphClient = null;
            }
            
            await this.VerifyAuthenticationAsync();
        }

        private void StartWebSocketMonitor()
        {
            // The Enabled check makes repeated starts after each successful connect harmless.
            if (!this.websocketMonintorTimer.Enabled)
            {
                Console.WriteLine("start Websocker Monintor Timer :" + DateTime.Now.ToString());
                this.websocketMonintorTimer.Start();
            }
        }

        private void StopWebsocketMonitor()
        {
            // Likewise, stopping an already stopped monitor does nothing.
            if (this.websocketMonintorTimer.Enabled)
            {
                Console.WriteLine("stop Websocker Monintor Timer :" + DateTime.Now.ToString());
                this.websocketMonintorTimer.Stop();
            }
        }
    }
}
