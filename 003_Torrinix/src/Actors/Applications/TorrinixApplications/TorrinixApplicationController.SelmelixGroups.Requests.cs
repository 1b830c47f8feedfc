/*
 * Adds an access control group to an application controller and returns it as the graph stores it.
 * Before any controller is resolved, two checks run against the graph's group collection: no
 * existing group may share the name, and a new default group is refused if another group is
 * already marked default. The group is then built locally and sent to the controller in an
 * AddSelmelixGroupRequestMessage. A failed response is thrown as a RequestException, and a
 * successful one is followed by a lookup of the new id.
 */
using System.Runtime.CompilerServices;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Actors.Devices.Edges;
using Torrinix.Actors.Groups;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Strings = Torrinix.Resources.Strings;

namespace Torrinix.Actors.Applications.TorrinixApplications
{
    // SelmelixGroups

    public sealed partial record TorrinixApplicationController
    {
        public sealed partial class SelmelixGroupsCollectionRequestBuilder
        {
            public partial record CollectionRequest : EdgeCollectionRequest<Devices.Edges.SelmelixGroup, Groups.SelmelixGroup, CollectionRequest>
            {
                /// <summary>
                /// Runs two graph queries: one exact-name lookup, and, only for a default group, a
                /// scan of all groups.
                /// </summary>
                private async Task EnsureNoDuplicateAsync(SelmelixGroupDefinition groupDefinition, CancellationToken cancellationToken)
                {
                    var duplicate = await TorrinixGraphClient
                        .Groups
                        .Request()
                        .SingleOrDefault(g => g.Name == groupDefinition.Name)
                        .GetAsync(cancellationToken)
                        .ConfigureAwait(continueOnCapturedContext: false);

                    // Reports the clash against the Name parameter, so callers see which field of
                    // the definition caused the rejection.
                    Guard.Throw.ArgumentException(duplicate != null, Strings.ArgumentException_DuplicateGroupName, nameof(SelmelixGroupDefinition.Name));

                    // Failing fast because checking on addition
                    if (groupDefinition.IsDefault is true)
                    {
                        // The cast lets the whole collection be fetched and then filtered in
                        // memory; a group whose IsDefault is null counts as not default.
                        var defaultExists = (await ((VertexCollectionRequest<Torrinix.Actors.Groups.SelmelixGroup>)TorrinixGraphClient.Groups.Request()).GetAsync(cancellationToken)
                            .ConfigureAwait(continueOnCapturedContext: false))
                                .FirstOrDefault(g => g.IsDefault ?? false);

                        Guard.Throw.InvalidOperationException(defaultExists != null, Strings.InvalidOperationException_DefaultGroupCannotBeDuplicated);
                    }
                }

                /// <summary>
                /// Resolves the controller again by ControllerId through the graph client on each
                /// call instead of caching it.
                /// </summary>
                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                private Task<TorrinixApplicationController> GetControllerAsync() => TorrinixGraphClient.Applications.Torrinix[ControllerId].Controller().GetAsync();

                /// <summary>
                /// Add an access control group
                /// </summary>
                /// <param name="groupDefinition">Definition of the group to add</param>
                /// <param name="cancellationToken">To cancel the async operation</param>
                /// <returns>the new group</returns>
                public async Task<Torrinix.Actors.Groups.SelmelixGroup> AddAsync(SelmelixGroupDefinition groupDefinition, CancellationToken cancellationToken = default)
                {
                    // The tracked operation spans the whole add, including the duplicate checks
                    // and the final read-back.
                    using var operation = Torrinix.Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

                    // Rejected definitions are refused before a controller is fetched or a group
                    // is built.
                    await EnsureNoDuplicateAsync(groupDefinition, cancellationToken).ConfigureAwait(continueOnCapturedContext: false); //fails fast

                    Torrinix.Actors.Groups.SelmelixGroup group;

                    await using var controller = await SafeGetControllerAsync(GetControllerAsync).ConfigureAwait(continueOnCapturedContext: false);

                    // The group gets a fresh Guid and the context's account id. A missing
                    // CreationDate becomes the current UTC time in Unix seconds, not milliseconds.
                    // The three null arguments are left unset at creation.
                    group = new Torrinix.Actors.Groups.SelmelixGroup(
                            Guid.NewGuid(),
                            groupDefinition.Name,
                            TorrinixGraphClient.TorrinixContext.AccountId,
                            groupDefinition.CreationDate ?? DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                            groupDefinition.Description,
                            null,
                            groupDefinition.IsDefault,
                            null,
                            null,
                            groupDefinition.RoleScopes);

                    var message = new AddSelmelixGroupRequestMessage(
                        controller.Context.ConnectedResponse,
                        controller.Id,
                        new AddSelmelixGroupRequest(group)
                        );

                    // Unlike the device request, this one is always handled on the controller
                    // itself, with no forwarder. An exception inside the handler becomes a failed
                    // BooleanResponseMessage through ForException.
                    var response = await controller.HandleRequestAsync(message, controller.OnAddSelmelixGroupAsync, BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);

                    // Only success is checked here; the response's boolean result is not read.
                    if (!response.Succeeded())
                    {
                        throw RequestException.ForError(response.Error);
                    }

                    // Reads the group back by its new id, so the caller receives the stored form
                    // rather than the local object.
                    group = await TorrinixGraphClient
                        .Groups
                        .Request()
                        .SingleOrDefault(g => g.Id == group.Id)
                        .GetAsync(cancellationToken)
                        .ConfigureAwait(continueOnCapturedContext: false);

                    // A successful add whose group cannot then be found is reported as a not-found
                    // error against Name.
                    Guard.Throw.ArgumentException(group == null, Strings.RequestException_NotFound, nameof(SelmelixGroupDefinition.Name));

                    // The null-forgiving operator relies on the guard above having thrown when the
                    // lookup returned nothing.
                    return group!;
                }
            }
        }
    }
}
