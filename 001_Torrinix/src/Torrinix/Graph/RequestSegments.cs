using System.Collections.Immutable;
using Microsoft.Graph;

namespace Torrinix.Graph
{
    /// <summary>
    /// Segments of a request path.
    /// </summary>
    public sealed class RequestSegments : IRequestSegments
    {
        /// <summary>
        /// Holds the static URL built at append time; ForNextPage replaces it, and
        /// GetRequestUrlAsync then returns it as it is.
        /// </summary>
        private string requestUrl = string.Empty;
        private bool isNextPage;
        /// <summary>
        /// Immutable, so every append returns a new instance and earlier builders keep their own
        /// shorter path.
        /// </summary>
        private ImmutableList<(string Url, IBaseRequestBuilder Segment)> segments = ImmutableList<(string Url, IBaseRequestBuilder Segment)>.Empty;

        /// <summary>
        /// Private so that instances come only from Root, AppendSegmentToRequest or ForNextPage.
        /// </summary>
        private RequestSegments()
        {
        }

        /// <summary>
        /// Constructs a root request.
        /// </summary>
        /// <remarks>
        /// E.g. base request, request could be "https://graph.microsoft.com/v1.0/{urlSegment}" and the segments list would
        /// contain a single element, the first segment as this is the root.
        /// </remarks>
        /// <param name="segment">The request segment.</param>
        /// <param name="urlSegment">The urlSegment to use.</param>
        /// <returns>One instance of <see cref="IRequestSegments"/> which contains all Segments calculated so far.</returns>
        public static IRequestSegments Root(IBaseRequestBuilder segment, string urlSegment)
            => new RequestSegments
            {
                segments = ImmutableList.Create((urlSegment, segment)),
                requestUrl = EnsureValidSegment(urlSegment)
            };

        /// <summary>
        /// Appends the <paramref name="urlSegment"/> to the <paramref name="segment"/>.
        /// </summary>
        /// <remarks>
        /// E.g. base url "https://graph.microsoft.com/v1.0" and input request builder "users" segment
        /// would return "https://graph.microsoft.com/v1.0/users" as a <see cref="IRequestSegments"/> object.
        /// </remarks>
        /// <param name="segment">The request segment to append the <paramref name="urlSegment"/> to.</param>
        /// <param name="urlSegment">The urlSegment to append.</param>
        /// <returns>One instance of <see cref="IRequestSegments"/> which contains all Segments calculated so far.</returns>
        IRequestSegments IRequestSegments.AppendSegmentToRequest(IBaseRequestBuilder segment, string urlSegment)
            => new RequestSegments
            {
                // Form the new request url adding the current urlSegment
                requestUrl = string.Format("{0}/{1}", requestUrl, EnsureValidSegment(urlSegment)),
                // Add the new segment to the list of segments so that they can be resolved for dynamic segment resolution when and if needed.
                segments = segments.Add((urlSegment, segment))
            };

        /// <summary>
        /// Returns a new copy of <see cref="IRequestSegments"/> containing the cloned but modified values
        /// of <paramref name="nextPageLinkString"/> as the new request URL.
        /// </summary>
        /// <param name="nextPageLinkString">The next page url.</param>
        /// <returns>A new copy of <see cref="IRequestSegments"/>.</returns>
        public IRequestSegments ForNextPage(string nextPageLinkString)
            => new RequestSegments
            {
                requestUrl = nextPageLinkString,
                segments = segments,
                isNextPage = true
            };

        /// <summary>
        /// Returns the full url for all current segments.
        /// </summary>
        /// <returns>The calculated url path.</returns>
        public async ValueTask<string> GetRequestUrlAsync()
        {
            if (isNextPage)
            {
                return requestUrl;
            }

            var result = string.Empty;

            foreach (var (segmentName, segmentBuilder) in segments)
            {
                // Each segment is resolved every time this runs, so dynamic segments can yield
                // different values on different calls.
                var segment = await segmentBuilder.ResolveDynamicSegmentAsync(segmentName).ConfigureAwait(false);

                // A segment that resolves to null or empty is skipped, which avoids a double slash
                // such as "users//x".
                if (string.IsNullOrEmpty(segment) is false)
                {
                    if (string.IsNullOrEmpty(result))
                    {
                        result = segment;
                    }
                    else
                    {
                        // Later segments are trimmed, for example "/me/" becomes "me", and joined
                        // with one slash.
                        result = string.Format("{0}/{1}", result, EnsureValidSegment(segment));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Removes at most one leading and one trailing slash after trimming whitespace; "//a//"
        /// becomes "/a/".
        /// </summary>
        private static string EnsureValidSegment(string? urlSegment)
        {
            urlSegment = urlSegment?.Trim();

            if (string.IsNullOrEmpty(urlSegment) is true)
            {
                // A null input gives an empty string, so callers never get null back.
                return urlSegment ?? string.Empty;
            }

            if (urlSegment[0] == '/')
            {
                urlSegment = urlSegment[1..urlSegment.Length];
            }

            // The length check covers input that was only "/", which is empty after the leading
            // slash is removed.
            if (urlSegment.Length > 0 && urlSegment[^1] == '/')
            {
                urlSegment = urlSegment[..^1];
            }

            return urlSegment;
        }
    }
}
