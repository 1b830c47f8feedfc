using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.CustomerService;

/// <summary>
///     The response to a bad request
/// </summary>
[GenerateInterface]
public partial interface IBadRequestResponse : IGraphSerializable
{
	/// <summary>
	/// This response has no RequestId or Value, only timing, a message and a status code.
	/// </summary>
	int ExecutionTime { get; }
	string Message { get; }
	string StatusCode { get; }
}
