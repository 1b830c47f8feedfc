namespace Torrinix.Graph;

/// <summary>
/// Provider interface for providing http transmission functionality.
/// </summary>
/// <remarks>
/// Provide your own implementations of this interface to modify or change into directly affects how
/// the Microsoft Graph SDK will send and receive http messages.
/// </remarks>
public interface IHttpProvider
{
    /// <summary>
    /// Gets or sets the overall timeout for each HttpRequestMessage that is sent.
    /// </summary>
    TimeSpan OverallTimeout { get; set; }

    /// <summary>
    /// Send the request.
    /// </summary>
    /// <param name="request">The HTTP request message to send</param>
    /// <returns>The task object representing the asynchronous operation.</returns>
    Task<HttpResponseMessage> SendAsync(HttpRequestMessage request);

    /// <summary>
    /// Send the request.
    /// </summary>
    /// <param name="request">The HTTP request message to send.</param>
    /// <param name="completionOption">
    /// A <see cref="HttpCompletionOption"/> representing when the result of the operation is
    /// considered complete.
    /// </param>
    /// <param name="cancellationToken">A <see cref="CancellationToken"/> representing any cancelations to make with regards to this request.</param>
    /// <returns>The task object representing the asynchronous operation.</returns>
    Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, HttpCompletionOption completionOption, CancellationToken cancellationToken);
}
