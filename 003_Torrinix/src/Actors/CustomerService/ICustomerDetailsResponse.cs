/*
 * Response envelope with execution time, message, request id (key requestID), status code and the
 * customer details in Value.
 */
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.CustomerService;

[GenerateInterface]
public partial interface ICustomerDetailsResponse : IGraphSerializable
{
	int ExecutionTime { get; }
	string Message { get; }

	[JsonPropertyName("requestID")]
	string RequestId { get; }
	string StatusCode { get; }
	ICustomerDetails Value { get; }
}
