using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using Torrinix.Core.Resources;
using Microsoft.Graph;

namespace Torrinix.Graph;

/// <summary>
/// An exception thrown when a request completes with an response error.
/// </summary>
public class RequestException : Exception
{
    /// <summary>
    /// The message is taken straight from the error without the "status: " prefix that the other
    /// constructors add.
    /// </summary>
    private RequestException(IRequestError requestError) : base(requestError.ErrorMessage)
        => StatusCode = requestError.StatusCode;

    /// <summary>
    /// GetErrorCode is evaluated twice, once for the chained constructor and once here, which is
    /// harmless because it is a pure type switch; the wrapped exception is kept as InnerException.
    /// </summary>
    private RequestException(Exception exception) : this(GetErrorCode(exception), exception.Message, exception)
        => StatusCode = GetErrorCode(exception);

    /// <summary>
    /// The message is formatted as "{status}: {message}", for example "NotFound: item missing",
    /// using the enum name rather than the number.
    /// </summary>
    private RequestException(HttpStatusCode statusCode, string message)
        : base($"{statusCode}: {message}")
        => StatusCode = statusCode;

    private RequestException(HttpStatusCode statusCode, string message, Exception exception)
        : base($"{statusCode}: {message}", exception)
        => StatusCode = statusCode;

    /// <summary>
    /// HTTP status code of the response.
    /// </summary>
    public HttpStatusCode StatusCode { get; }

    /// <summary>
    /// HTTP Status Code: 400
    /// Bas request
    /// </summary>
    /// <param name="message">Error message.</param>
    /// <returns>A new exception of type <see cref="RequestException"/>.</returns>
    public static RequestException BadRequest(string message)
        => new(HttpStatusCode.BadRequest, message);

    /// <summary>
    /// HTTP Status Code: 409
    /// Conflict
    /// </summary>
    /// <param name="message">Error message.</param>
    /// <returns>A new exception of type <see cref="RequestException"/>.</returns>
    public static RequestException Conflict(string message)
        => new(HttpStatusCode.Conflict, message);

    /// <summary>
    ///  HTTP Status Code: 300
    ///  This response indicates that multiple options for the resource that the client may follow. It, for instance, could
    ///  be used to present different format options for video, list files with different extensions, or word sense
    ///  disambiguation.
    /// </summary>
    /// <param name="message">Error message.</param>
    /// <returns>A new exception of type <see cref="RequestException"/>.</returns>
    public static RequestException MultipleChoices(string message)
        => new(HttpStatusCode.Ambiguous, message);

    /// <summary>
    /// HTTP Status Code: 405
    /// A request was made of a resource using a request method not supported by that resource; for example, using GET on a form
    /// which requires data to be presented via POST, or using PUT on a read-only resource.
    /// </summary>
    /// <param name="message">Error message.</param>
    /// <returns>A new exception of type <see cref="RequestException"/>.</returns>
    public static RequestException MethodNotAllowed(string message)
        => new(HttpStatusCode.MethodNotAllowed, message);

    /// <summary>
    /// HTTP Status Code: 406
    /// The requested resource is only capable of generating content not acceptable according to the Accept headers sent in
    /// the request.
    /// </summary>
    /// <param name="message">Error message.</param>
    /// <returns>A new exception of type <see cref="RequestException"/>.</returns>
    public static RequestException NotAcceptable(string message)
        => new(HttpStatusCode.NotAcceptable, message);

    /// <summary>
    /// HTTP Status Code: 408
    /// The server timed out waiting for the request.According to HTTP specifications:
    /// "The client did not produce a request within the time that the server was prepared to wait. The client should repeat the request
    /// without modifications at any later time.
    /// </summary>
    /// <param name="message">Error message.</param>
    /// <returns>A new exception of type <see cref="RequestException"/>.</returns>
    public static RequestException RequestTimeout(string? message = null)
        => new(HttpStatusCode.RequestTimeout, message ?? Strings.RequestException_RequestTimeout);

    /// <summary>
    /// HTTP Status Code: 412
    /// The server does not meet one of the preconditions that the requester put on the request.
    /// </summary>
    /// <param name="message">Error message.</param>
    /// <returns>A new exception of type <see cref="RequestException"/>.</returns>
    public static RequestException PreconditionFailed(string message)
        => new(HttpStatusCode.PreconditionFailed, message);

    /// <summary>
    /// HTTP Status Code: 428
    /// The origin server requires the request to be conditional.
    /// </summary>
    /// <param name="message">Error message.</param>
    /// <returns>A new exception of type <see cref="RequestException"/>.</returns>
    public static RequestException PreconditionRequired(string message)
        => new(HttpStatusCode.PreconditionRequired, message);

    /// <summary>
    /// HTTP Status Code: 102
    /// The server has received and is processing the request.
    /// </summary>
    /// <param name="message">Error message.</param>
    /// <returns>A new exception of type <see cref="RequestException"/>.</returns>
    public static RequestException Processing(string message)
        => new(HttpStatusCode.Processing, message);

    /// <summary>
    /// HTTP Status Code: 416
    /// The request was for a portion of the document that was not available.
    /// </summary>
    /// <param name="message">Error message.</param>
    /// <returns>A new exception of type <see cref="RequestException"/>.</returns>
    public static RequestException RequestedRangeNotSatisfiable(string message)
        => new(HttpStatusCode.RequestedRangeNotSatisfiable, message);

    /// <summary>
    /// HTTP Status Code: 423
    /// The resource that is being accessed is locked.
    /// </summary>
    /// <param name="message">Error message.</param>
    /// <returns>A new exception of type <see cref="RequestException"/>.</returns>
    public static RequestException Locked(string message)
        => new(HttpStatusCode.Locked, message);

    /// <summary>
    /// HTTP Status Code: 424
    /// The resource that is being accessed is dependent on another request that failed. For example, setting a property during a
    /// PROPSET method could result in a 424 Failed Dependency.
    /// </summary>
    /// <param name="message">Error message.</param>
    /// <returns>A new exception of type <see cref="RequestException"/>.</returns>
    public static RequestException FailedDependency(string message)
        => new(HttpStatusCode.FailedDependency, message);

    /// <summary>
    /// HTTP Status Code: 429
    /// Too many requests have been sent in a given amount of time.
    /// </summary>
    /// <param name="message">Error message.</param>
    /// <returns>A new exception of type <see cref="RequestException"/>.</returns>
    public static RequestException TooManyRequests(string message)
        => new(HttpStatusCode.TooManyRequests, message);

    /// <summary>
    ///  HTTP Status Code: 403
    ///  The server understood the request, but is refusing to fulfill it.
    /// </summary>
    /// <returns>A new exception of type <see cref="RequestException"/>.</returns>
    public static RequestException Forbidden([CallerMemberName] string memberName = "")
        => new(HttpStatusCode.Forbidden, memberName);

    /// <summary>
    ///  HTTP Status Code: 401
    ///  The request requires user authentication.The response must include a WWW-Authenticate header field containing a challenge applicable to
    ///  the requested resource.
    /// </summary>
    /// <returns>A new exception of type <see cref="RequestException"/>.</returns>
    public static RequestException Unauthorized([CallerMemberName] string memberName = "")
        => new(HttpStatusCode.Unauthorized, memberName);

    /// <summary>
    /// HTTP Status Code: 304
    /// Not Modified.
    /// </summary>
    /// <param name="message">Error message.</param>
    /// <returns>A new exception of type <see cref="RequestException"/>.</returns>
    public static RequestException NotModified(string message)
        => new(HttpStatusCode.NotModified, message);

    /// <summary>
    /// HTTP Status Code: 501
    /// Not implemented.
    /// </summary>
    /// <returns>A new exception of type <see cref="RequestException"/>.</returns>
    public static RequestException NotImplemented([CallerMemberName] string memberName = "")
        => new(HttpStatusCode.NotImplemented, memberName);

    /// <summary>
    /// HTTP Status Code: 404.
    /// Not Found.
    /// </summary>
    /// <returns>A new exception of type <see cref="RequestException"/>.</returns>
    public static RequestException NotFound(string? message = null)
        => new(HttpStatusCode.NotFound, message ?? Strings.RequestException_NotFound);

    /// <summary>
    /// Handle generic HTTP errors.
    /// </summary>
    /// <param name="statusCode">The HTTP status code.</param>
    /// <param name="memberName">The member which initiated the call.</param>
    /// <returns>A new exception of type <see cref="RequestException"/>.</returns>
    public static RequestException Failed(HttpStatusCode statusCode, [CallerMemberName] string memberName = "") =>
        statusCode switch
        {
            HttpStatusCode.Ambiguous => new RequestException(statusCode, Strings.RequestException_Ambiguous),
            HttpStatusCode.Moved => new RequestException(statusCode, Strings.RequestException_Moved),
            HttpStatusCode.BadRequest => new RequestException(statusCode, Strings.RequestException_BadRequest),
            HttpStatusCode.Unauthorized => new RequestException(statusCode, Strings.RequestException_Unauthorized),
            HttpStatusCode.Forbidden => new RequestException(statusCode, Strings.RequestException_Forbidden),
            HttpStatusCode.PaymentRequired => new RequestException(statusCode, Strings.RequestException_PaymentRequired),
            HttpStatusCode.MethodNotAllowed => new RequestException(statusCode, Strings.RequestException_MethodNotAllowed),
            HttpStatusCode.NotAcceptable => new RequestException(statusCode, Strings.RequestException_NotAcceptable),
            HttpStatusCode.Conflict => new RequestException(statusCode, Strings.RequestException_Conflict),
            HttpStatusCode.Gone => new RequestException(statusCode, Strings.RequestException_Gone),
            HttpStatusCode.PreconditionFailed => new RequestException(statusCode, Strings.RequestException_PreconditionFailed),
            HttpStatusCode.RequestEntityTooLarge => new RequestException(statusCode, Strings.RequestException_RequestEntityTooLarge),
            HttpStatusCode.UnsupportedMediaType => new RequestException(statusCode, Strings.RequestException_UnsupportedMediaType),
            HttpStatusCode.RequestedRangeNotSatisfiable => new RequestException(statusCode, Strings.RequestException_RequestedRangeNotSatisfiable),
            HttpStatusCode.Locked => new RequestException(statusCode, Strings.RequestException_Locked),
            HttpStatusCode.FailedDependency =>
                new RequestException(statusCode, Strings.RequestException_FailedDependency),
            HttpStatusCode.TooManyRequests => new RequestException(statusCode, Strings.RequestException_TooManyRequests),
            HttpStatusCode.UnavailableForLegalReasons =>
                new RequestException(statusCode, Strings.RequestException_UnavailableForLegalReasons),
            HttpStatusCode.NotImplemented => new RequestException(statusCode, Strings.RequestException_NotImplemented),
            HttpStatusCode.InsufficientStorage => new RequestException(statusCode, Strings.RequestException_InsufficientStorage),
            _ => new RequestException(statusCode, Strings.RequestException_Unexpected)
        };

    /// <summary>
    /// Provides an exception from an <see cref="IRequestError"/> error message.
    /// </summary>
    /// Usually from a <see cref="IRequestError"/> response error.
    /// <param name="responseError">The error which created this request exception.</param>
    /// <returns>A new exception of type <see cref="RequestException"/> from the provided error.</returns>
    public static RequestException ForError(IRequestError responseError)
        => new(responseError);

    /// <summary>
    /// Wraps an exception with <see cref="RequestException"/> and detects the response
    /// code.
    /// </summary>
    /// <param name="e">The exception to wrap.</param>
    /// <returns>A new exception of type <see cref="RequestException"/>.</returns>
    public static RequestException FromException(Exception e)
        => e switch
        {
            // catch/convert any exception.
            RequestException requestException => requestException,
            // Graph 6 reports failures as ApiException (ServiceException, ODataError).
            Microsoft.Kiota.Abstractions.ApiException apiException => new RequestException((HttpStatusCode)apiException.ResponseStatusCode, apiException.Message),
            _ => new RequestException(e)
        };

    /// <summary>
    /// Maps common .NET exception types onto HTTP codes; any unrecognised type becomes 400, so a
    /// bare exception never reaches callers without a status.
    /// </summary>
    private static HttpStatusCode GetErrorCode(Exception e)
        => e switch
        {
            ArgumentOutOfRangeException => HttpStatusCode.NotFound,
            NotImplementedException => HttpStatusCode.NotImplemented,
            AuthenticationException => HttpStatusCode.Unauthorized,
            _ => HttpStatusCode.BadRequest
        };
}
