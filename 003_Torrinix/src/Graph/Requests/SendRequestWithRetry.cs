#nullable enable
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Torrinix.Messaging;

using static System.Threading.Tasks.Retry;

namespace Torrinix.Graph.Requests;

/// <summary>
/// Helpers for sending requests with retry.
/// </summary>
public static class SendRequestWithRetry
{
	/// <summary>
	/// The number of attempts to retry.
	/// </summary>
	const int MaxAttempts = 8;

	/// <summary>
	/// Invokes a request, retrying while it fails with the given status code.
	/// </summary>
	/// <typeparam name="TResponse">The response body type.</typeparam>
	/// <param name="responseFunc">The response function.</param>
	/// <param name="statusCodeToRetry">The status code that causes a retry.</param>
	/// <param name="cancellationToken">The cancellation token.</param>
	/// <returns>The response.</returns>
	public static async Task<TResponse> ForStatusCodeAsync<TResponse>
		(Func<Task<TResponse>> responseFunc, HttpStatusCode statusCodeToRetry, CancellationToken cancellationToken)
		where TResponse : IResponseMessage
	{
		// The counter starts at one and the loop stops before MaxAttempts, so seven attempts are
		// followed by a wait and the final call below makes eight in all.
		var attempt = 1;   // 1..8 attempts with increasing backoff

		// A cancelled token surfaces from the wait, not from the loop test, so cancellation only
		// takes effect between attempts.
		while (attempt < MaxAttempts)
		{
			// A failure with no error object falls through to the wait and is retried like the
			// matching status code.
			var result = await responseFunc().ConfigureAwait(false);

			// success OR an error other than the status code to retry -> return
			if (result.Succeeded() ||
			    result.Error is not null && result.Error.StatusCode != statusCodeToRetry)
				return result;

			// Each wait is passed the current attempt number, so later attempts wait longer.
			await GradientWaitAsync(attempt, cancellationToken).ConfigureAwait(false);
			attempt++;
		}

		// The last attempt is returned whatever its outcome, so the caller sees the final failure
		// rather than an exception.
		return await responseFunc().ConfigureAwait(false);
	}
}
