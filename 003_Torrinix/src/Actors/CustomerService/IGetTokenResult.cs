/*
 * Token result holding an access token, status code, execution time and an expiry value.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.CustomerService;

[GenerateInterface]
public partial interface IGetTokenResult : IGraphSerializable
{
	string AccessToken { get; }
	long ExecutionTime { get; }
	long ExpiresAt { get; }
	string StatusCode { get; }
}
