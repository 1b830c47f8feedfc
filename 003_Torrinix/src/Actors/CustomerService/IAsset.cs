using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.CustomerService;

/// <summary>
///     An asset at an installation address
/// </summary>
[GenerateInterface]
public partial interface IAsset : IGraphSerializable
{
	/// <summary>
	///     The id of the product
	/// </summary>
	[JsonPropertyName("productID")]
	string ProductId { get; }

	/// <summary>
	///     The name of the product
	/// </summary>
	string ProductName { get; }

	/// <summary>
	///     The serial number of the asset
	/// </summary>
	string SerialNumber { get; }

	/// <summary>
	///     The status code for the installation
	/// </summary>
	string StatusCode { get; }
}
