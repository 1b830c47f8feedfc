/*
 * Response envelope for activating an asset: execution time, message, request id and status code
 * around the activated asset in Value.
 */
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.CustomerService;

/// <summary>
///     The response to activate an asset
/// </summary>
[GenerateInterface]
public partial interface IActivateAssetResponse : IGraphSerializable
{
	int? ExecutionTime { get; }

	string Message { get; }

	/// <summary>
	/// Read from and written to the JSON key requestID.
	/// </summary>
	[JsonPropertyName("requestID")]
	string RequestId { get; }

	string StatusCode { get; }

	IActivateAsset Value { get; }
}
