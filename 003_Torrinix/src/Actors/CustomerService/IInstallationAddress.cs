/*
 * Installation address with its assets. Every address field comes from a JSON key prefixed with
 * inst_, unlike the plain address keys in customer details.
 */
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.CustomerService;

[GenerateInterface]
public partial interface IInstallationAddress : IGraphSerializable
{
	[JsonPropertyName("inst_addressCity")]
	string AddressCity { get; }

	[JsonPropertyName("inst_addressCountry")]
	string AddressCountry { get; }

	[JsonPropertyName("inst_addressStateprovince")]
	string AddressStateProvince { get; }

	[JsonPropertyName("inst_addressStreet")]
	string AddressStreet { get; }

	[JsonPropertyName("inst_addressZipcode")]
	string AddressZipCode { get; }

	/// <summary>
	/// Assets at this address, read from the JSON key assetList.
	/// </summary>
	[JsonPropertyName("assetList")]
	IReadOnlyList<IAsset> Asset { get; }
}
