using Torrinix.Graph;

namespace Torrinix.Actors.CustomerService;

/// <summary>
///     The request to activate an asset
/// </summary>
[GenerateInterface]
public partial interface IActivateAssetRequest : IGraphSerializable
{
	/// <summary>
	///     The serial number of the asset
	/// </summary>
	string SerialNumber { get; }
}
