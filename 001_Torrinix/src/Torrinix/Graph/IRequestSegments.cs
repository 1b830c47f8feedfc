namespace Torrinix.Graph
{
    /// <summary>
    /// Represents a base url and its children url segments.
    /// </summary>
    /// <example>
    /// Consider the following request: "https://graph.microsoft.com/v1.0/users/john@example.com".<br />
    /// Wherein "https://graph.microsoft.com/v1.0/users" is the base url and "/john@example.com" the
    /// single child url segment.
    /// </example>
    public interface IRequestSegments
    {
        /// <summary>
        /// Append the <paramref name="urlSegment"/> to the <paramref name="segment"/>.
        /// </summary>
        /// <param name="segment">An <see cref="IBaseRequestBuilder"/> to append the request segment to.</param>
        /// <param name="urlSegment">The urlSegment to append.</param>
        /// <returns>One instance of <see cref="IRequestSegments"/> which contains all Segments calculated so far.</returns>
        /// <example>
        /// E.g. base url "https://graph.microsoft.com/v1.0" is appended with the <paramref name="urlSegment" /> "users@example.com".<br />
        /// "https://graph.microsoft.com/v1.0" would then return the result "https://graph.microsoft.com/v1.0/users@example.com"
        /// as a <see cref="IRequestSegments"/> object.
        /// </example>
        IRequestSegments AppendSegmentToRequest(IBaseRequestBuilder segment, string urlSegment);

        /// <summary>
        /// Returns a new instance of <see cref="IRequestSegments"/>.
        /// </summary>
        /// <remarks>The next page url represents a url that was followed to return more items for continuing pages.</remarks>
        /// <param name="nextPageLinkString">The next page url.</param>
        /// <returns>A new instance of <see cref="IRequestSegments"/>.</returns>
        /// <example>
        /// In the request: 'https://graph.microsoft.com/v1.0/users?$top=10' could return
        /// 'https://graph.microsoft.com/v1.0/users?$skip=10' as the next page url.
        /// </example>
        IRequestSegments ForNextPage(string nextPageLinkString);

        /// <summary>
        /// Gets the full url to request.
        /// </summary>
        /// <returns>The full url to request.</returns>
        /// <example>E.g. request could be "https://graph.microsoft.com/v1.0/users".</example>
        ValueTask<string> GetRequestUrlAsync();
    }
}
