using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.CustomerService;

/// <summary>
///     An activated asset
/// </summary>
[GenerateInterface]
public partial interface IActivateAsset : IGraphSerializable
{
	/// <summary>
	///     A well-known asset location, if known
	/// </summary>
	string AssetLocation { get; }

	/// <summary>
	///     The state of the asset
	/// </summary>
	[JsonPropertyName("assetState.Value")]
	string AssetState { get; }

	/// <summary>
	///     The serial number of the asset
	/// </summary>
	string SerialNumber { get; }
}
