using Torrinix.Graph;

namespace Torrinix.Actors.CustomerService;

/// <summary>
///     The request to associate an asset with an account
/// </summary>
[GenerateInterface]
public partial interface IAssociateAssetRequest : IGraphSerializable
{
	/// <summary>
	///     The email address of the contact that will be associated with the asset
	/// </summary>
	string ContactEmailAddress { get; }

	/// <summary>
	///     The serial number of the asset
	///     If this is non null, we assume this is a first time install of the asset
	/// </summary>
	string? SerialNumber { get; }
}
