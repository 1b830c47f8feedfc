/*
 * Account with name, number, a nullable primary flag and its installation addresses.
 */
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.CustomerService;

[GenerateInterface]
public partial interface IManufactureAccounts : IGraphSerializable
{
	string AccountName { get; }

	string AccountNumber { get; }

	/// <summary>
	/// Filled from the JSON key installationAddressList.
	/// </summary>
	[JsonPropertyName("installationAddressList")]
	IReadOnlyList<IInstallationAddress> InstallationAddress { get; }

	bool? IsPrimary { get; }
}
