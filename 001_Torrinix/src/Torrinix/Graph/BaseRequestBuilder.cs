using System.Net.Http;
using System.Threading.Tasks;

namespace Torrinix.Graph
{
    /// <summary>
    /// This represents the base implementation for <see cref="IRequestBuilder"/>.
    /// </summary>
    public class BaseRequestBuilder : IBaseRequestBuilder
    {
        /// <summary>
        /// Constructs a new <see cref="IRequestBuilder"/>.
        /// </summary>
        /// <param name="requestSegments">The URL segments of the resource the request builder represents.</param>
        /// <param name="client">The <see cref="IBaseClient"/> for handling requests.</param>
        public BaseRequestBuilder(IRequestSegments requestSegments, IBaseClient client)
        {
            this.Client = client;
            this.RequestSegments = requestSegments;
        }

        /// <summary>
        /// The <see cref="IBaseClient"/> for the builder.
        /// </summary>
        public IBaseClient Client { get; private set; }
 
        public IRequestSegments RequestSegments { get; }

        /// <summary>
        /// The builder passes itself with the segment, as BaseClient does. The new segments are
        /// returned, not stored on this builder.
        /// </summary>
        public IRequestSegments AppendSegmentToRequest(string urlSegment) =>
            this.RequestSegments.AppendSegmentToRequest(this, urlSegment);

        /// <summary>
        /// Returns the segment unchanged. Subclasses override this to map a segment to another
        /// value.
        /// </summary>
        public virtual ValueTask<string> ResolveDynamicSegmentAsync(string segment) => new (segment);
    }
}
