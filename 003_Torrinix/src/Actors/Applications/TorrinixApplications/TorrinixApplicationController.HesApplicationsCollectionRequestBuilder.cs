/*
 * Registers a new HES application for the current account through the application controller, then
 * reads the stored record back from the graph and returns it. AddAsync first rejects duplicates,
 * then builds the application with a new Id and a URL-encoded redirect URI. It sends that
 * application to the controller as an add request and checks the reply. The new Id is then used to
 * look the record up. Any exception is logged on the telemetry operation and rethrown unchanged.
 */
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Actors.Responses;
using Torrinix.Graph.Edges;
using Torrinix.Messaging;

namespace Torrinix.Actors.Applications.TorrinixApplications
{

    public sealed partial record TorrinixApplicationController
    {
        public sealed partial class HesApplicationsCollectionRequestBuilder
        {
            public partial record CollectionRequest : EdgeCollectionRequest<Actors.HesApplications.Edges.HesApplication, Actors.HesApplications.HesApplication, CollectionRequest>
            {
                public async Task<HesApplication> AddAsync(HesApplicationDefinition hesAppDefinition, CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();
                    try
                    {
                        // The duplicate check runs before a controller is acquired, so a rejected
                        // definition never opens a controller or sends a message.
                        await EnsureNoDuplicateAsync(hesAppDefinition, cancellationToken);

                        await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(false);
                        var redirectUri = string.IsNullOrEmpty(hesAppDefinition.RedirectUri?.Trim()) ? DefaultRedirectUri : hesAppDefinition.RedirectUri;
                        // WebUtility.UrlEncode turns spaces into '+' and reserved characters such
                        // as '/' into percent escapes, so the stored value is the encoded form.
                        string encodedRedirectUri = System.Net.WebUtility.UrlEncode(redirectUri);
                        // The Id is generated here instead of by the controller, because the
                        // read-back further down can only find the new record by this value.
                        var newHesApplication = new Actors.HesApplications.HesApplication(
                            Guid.NewGuid(),
                            hesAppDefinition.Name,
                            TorrinixGraphClient.TorrinixContext.AccountId,
                            appCompensation: hesAppDefinition.AppCompensation,
                            appType: hesAppDefinition.AppType,
                            category: hesAppDefinition.Category,
                            developerId: hesAppDefinition.DeveloperId,
                            executionContext: hesAppDefinition.ExecutionContext,
                            images: hesAppDefinition.Images,
                            localizedDescription: hesAppDefinition.LocalizedDescription,
                            permissions: hesAppDefinition.Permissions,
                            redirectUri: encodedRedirectUri,
                            roleScopes: null,
                            thumbnailImage: hesAppDefinition.ThumbnailImage);

                        var request = new AddHesApplicationRequestMessage(
                            controller.Context.ConnectedResponse,
                            controller.Id,
                            new AddHesApplicationRequest(newHesApplication));
                        // OnAddHesApplicationAsync does the work, and
                        // BooleanResponseMessage.ForException turns a handler exception into a
                        // response message rather than letting it escape here.
                        var response = await controller.HandleRequestAsync(
                            request,
                            controller.OnAddHesApplicationAsync,
                            BooleanResponseMessage.ForException,
                            cancellationToken).ConfigureAwait(false);

                        response.EnsureSuccess();

                        // Reads the saved record from the graph, so the caller gets the stored
                        // application rather than the local object built above.
                        var addedApp = await TorrinixGraphClient.HesApplications.Request()
                            .SingleOrDefault(g => g.Id == newHesApplication.Id)
                            .GetAsync(cancellationToken).ConfigureAwait(false);

                        // If the add reported success but the lookup finds nothing, an
                        // ArgumentException is thrown against the Name parameter.
                        Guard.Throw.ArgumentException(addedApp == null, Resources.Strings.RequestException_NotFound, nameof(hesAppDefinition.Name));
                        return addedApp!;
                    }
                    catch (Exception ex)
                    {
                        // The bare throw keeps the original stack trace after the failure is
                        // recorded on the operation.
                        operation.TrackException(ex);
                        throw;
                    }
                }
            }
        }
    }
}
