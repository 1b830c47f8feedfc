using System.Net.Http;
using System.Threading.Tasks;

namespace Torrinix.Graph
{
    /// <summary>
    /// An implementation of <see cref="IAuthenticationProvider"/> that uses a <see cref="AuthenticateRequestAsyncDelegate"/> delegate to authenticate requests.
    /// </summary>
    public class DelegateAuthenticationProvider : IAuthenticationProvider
    {
        /// <summary>
        /// Constructs a new <see cref="IAuthenticationProvider"/>.
        /// </summary>
        /// <param name="authenticateRequestAsyncDelegate">The <see cref="AuthenticateRequestAsyncDelegate"/> delegate to use.</param>
        public DelegateAuthenticationProvider(AuthenticateRequestAsyncDelegate authenticateRequestAsyncDelegate)
        {
            // Null is accepted here. The property stays settable and is read on every call, so
            // replacing it affects all later requests.
            this.AuthenticateRequestAsyncDelegate = authenticateRequestAsyncDelegate;
        }

        /// <summary>
        /// A method to change the <see cref="AuthenticateRequestAsyncDelegate"/> delegate to use.
        /// </summary>
        public AuthenticateRequestAsyncDelegate AuthenticateRequestAsyncDelegate { get; set; }

        /// <summary>
        /// The <see cref="AuthenticateRequestAsyncDelegate"/> implementation.
        /// </summary>
        /// <param name="request">The <see cref="HttpRequestMessage"/> to authenticate.</param>
        /// <returns>The <see cref="Task"/> for the asynchronous authentication operation. The task will complete when the authentication method completes.</returns>
        public Task AuthenticateRequestAsync(HttpRequestMessage request)
        {
            // With no delegate, the request passes through untouched and an already-completed task
            // is returned.
            if (this.AuthenticateRequestAsyncDelegate != null)
            {
                return this.AuthenticateRequestAsyncDelegate(request);
            }
            return Task.FromResult(0);
        }
    }
}
