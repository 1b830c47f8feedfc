using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.CustomerService;

/// <summary>
///     An associated asset
/// </summary>
[GenerateInterface]
public partial interface IAssociatedAsset : IGraphSerializable
{
	/// <summary>
	///     The email address of the contact
	/// </summary>
	[JsonPropertyName("contactEmailaddress")]
	string ContactEmailAddress { get; }

	/// <summary>
	///     The serial number
	/// </summary>
	string SerialNumber { get; }
}
