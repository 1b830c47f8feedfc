/*
 * Customer details: postal address, names, phones and email, plus the customer's accounts. Each
 * account lists installation addresses, and each address lists its assets. This gives a
 * three-level tree under one customer.
 */
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.CustomerService;

/// <summary>
///     Customer details
/// </summary>
[GenerateInterface]
public partial interface ICustomerDetails : IGraphSerializable
{
	string AddressCity { get; }

	string AddressCountry { get; }

	/// <summary>
	/// Several members map to lower-cased JSON keys such as addressStateprovince, addressZipcode,
	/// firstname, fullname and lastname, so renaming a property alone does not change its wire
	/// name.
	/// </summary>
	[JsonPropertyName("addressStateprovince")]
	string AddressStateProvince { get; }

	string AddressStreet { get; }

	[JsonPropertyName("addressZipcode")]
	string AddressZipCode { get; }

	string ContactEmailAddress { get; }

	[JsonPropertyName("firstname")]
	string FirstName { get; }

	[JsonPropertyName("fullname")]
	string FullName { get; }

	string HomePhone { get; }

	[JsonPropertyName("lastname")]
	string LastName { get; }

	/// <summary>
	/// Filled from the JSON key accountsList.
	/// </summary>
	[JsonPropertyName("accountsList")]
	IReadOnlyList<IManufactureAccounts> ManufactureAccounts { get; }

	string MobilePhone { get; }
}
