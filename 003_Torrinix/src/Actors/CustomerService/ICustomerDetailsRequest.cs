/*
 * Request that looks up customer details by the contact's email address.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.CustomerService;

[GenerateInterface]
public partial interface ICustomerDetailsRequest : IGraphSerializable
{
	string ContactEmailAddress { get; }
}
