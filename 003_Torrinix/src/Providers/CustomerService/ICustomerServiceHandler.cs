/*
 * Asynchronous customer-service operations on assets. Customer lookups are keyed by a contact
 * email address.
 */
using Torrinix.Actors.CustomerService;
using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.Providers.CustomerService;

public interface ICustomerServiceHandler
{
    Task<IActivateAsset> ActivateAssetAsync(IActivateAssetRequest requestBody);
    /// <summary>
    /// This is the only operation here that accepts a cancellation token.
    /// </summary>
    Task<bool> AssociateAssetAsync(IAssociateAssetRequest requestBody, CancellationToken cancellationToken = default);
    Task<IEnumerable<string>> GetCustomerAssetsAsync(string contactEmailAddress);
    Task<IOwnerInfoResponse> GetCustomerDetailsAsync(string contactEmailAddress);
}
