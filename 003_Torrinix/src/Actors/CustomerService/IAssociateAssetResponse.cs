/*
 * Response envelope for associating an asset with a contact, wrapping the associated asset in
 * Value.
 */
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.CustomerService;

/// <summary>
///     The response to associate an asset
/// </summary>
[GenerateInterface]
public partial interface IAssociateAssetResponse : IGraphSerializable
{
	/// <summary>
	/// Unlike the activate response, ExecutionTime here is a non-nullable int.
	/// </summary>
	int ExecutionTime { get; }

	string Message { get; }

	[JsonPropertyName("requestID")]
	string RequestId { get; }

	string StatusCode { get; }

	IAssociatedAsset Value { get; }
}
