using System.Diagnostics.CodeAnalysis;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Actors.Applications.TorrinixApplications.Responses;
using Torrinix.Actors.Applications.Edges;
using Torrinix.Actors.Responses;
using Torrinix.Actors.SigningAuthorities;
using Torrinix.Actors.Tariffs;
using Torrinix.Actors.Tariffs.Requests;
using Torrinix.Actors.Tariffs.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Principals.Users;
using Torrinix.Telemetry;
using System.Runtime.CompilerServices;
using System.Text;

namespace Torrinix.Actors.Applications.TorrinixApplications
{
    /// <summary>
    ///     An reference implementation of a Node Application controller.
    /// </summary>
    public sealed partial record TorrinixApplicationController : ApplicationController, ITorrinixApplication
    {
        /// <summary>
        ///     A <see cref="CollectionRequest{T}" /> builder for the <see cref="TorrinixApplicationController" /> retrieving <see cref="ITariff" />
        ///     `authority tariffs' for verification.
        /// </summary>
        public sealed partial class TariffCollectionRequestBuilder
        {
            /// <summary>
            ///     A <see cref="CollectionRequest{T}" /> representing the `Torrinix' Tree' for the authority.
            /// </summary>
            /// <remarks>
            ///     This request will return all the tariffs for a given authority.
            /// </remarks>
            public partial record CollectionRequest : EdgeCollectionRequest<Edge, Vertex, CollectionRequest>
            {
                /// <summary>
                ///     Retrieves an <see cref="IReadOnlyList{T}" /> containing all the <see cref="ITariff" /> operating the Torrinix network.
                /// </summary>
                /// <returns>
                ///     An <see cref="IReadOnlyList{T}" /> containing all the <see cref="ITariff" /> operating the Torrinix network.
                /// </returns>
                /// <remarks>
                ///     This method retrieves the tariffs based on the specified utility name and tariff name. It is useful for retrieving a
                ///     list of tariffs offered by a specific utility company.
                /// </remarks>
                public async Task<IReadOnlyList<ITariff>> GetTariffsAsync(string utilityName, string tariffName,
                    CancellationToken cancellationToken)
                {
                    // Every call opens a telemetry operation that is disposed on exit, so the
                    // operation ends whether the request succeeds or throws.
                    using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

                    try
                    {
                        // The controller is resolved fresh for each call and disposed when the
                        // method returns, so no controller instance outlives a single request.
                        await using var controller = await SafeGetControllerAsync(
                            GetControllerAsync).ConfigureAwait(false);

                        // The request names the tariff first and the utility second, the reverse
                        // of this method's parameters, so the order must stay matched to the
                        // request's constructor.
                        var request = new GetTariffsRequestMessage(
                            controller.Context.ConnectedResponse,
                            controller.Id,
                            new GetTariffsRequest(tariffName, utilityName));

                        // Exceptions raised by the handler are turned into a failed
                        // TariffsResponseMessage through ForException instead of escaping here,
                        // which is why the next step checks the response.
                        var response = await controller
                            .HandleRequestAsync(
                                request,
                                controller.OnGetTariffRequestAsync,
                                TariffsResponseMessage.ForException,
                                cancellationToken)
                            .ConfigureAwait(false);

                        // A failed response throws at this point, so the result is only read from
                        // a successful response.
                        response.EnsureSuccess();

                        return response.Result.Tariffs;
                    }
                    catch (Exception exception)
                    {
                        // The exception is recorded on the operation and then rethrown unchanged,
                        // so callers see the original error and stack.
                        operation.TrackException(exception);
                        throw;
                    }
                }

                /// <summary>
                ///     Updates the tariffs in the Torrinix network. The tariff is built from the given
                ///     <see cref="TariffDefinition" />. The method returns a Boolean value indicating the success of the
                ///     update operation.
                /// </summary>
                /// <param name="tariffDefinition">The <see cref="TariffDefinition" /></param>
                /// <param name="cancellationToken">An optional <see cref="CancellationToken" /></param>
                /// <returns>A <see cref="Task" /> representing a Boolean value indicating the success of the update operation.</returns>
                public async Task<bool> UpdateAsync(TariffDefinition tariffDefinition,
                    CancellationToken cancellationToken = default)
                {
                    // Update follows the same shape as the other tariff calls: track the
                    // operation, resolve the controller, send one message, check it, and return
                    // its result.
                    using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

                    try
                    {
                        await using var controller = await SafeGetControllerAsync(
                            GetControllerAsync).ConfigureAwait(false);

                        // Only the fields carried by the definition are set; the positions passed
                        // as null are left empty, and no creator id is passed on update, unlike
                        // AddAsync.
                        var tariff = new Tariff(
                            tariffDefinition.StartDate,
                            tariffDefinition.TariffName,
                            tariffDefinition.UtilityName,
                            tariffDefinition.Country,
                            tariffDefinition.Description,
                            tariffDefinition.EndDate,
                            null,
                            tariffDefinition.EnergyRateStructureJson,
                            tariffDefinition.EnergyWeekdayScheduleJson,
                            tariffDefinition.EnergyWeekendScheduleJson,
                            null,
                            null,
                            tariffDefinition.Source,
                            tariffDefinition.TariffJson
                        );

                        var request = new UpdateTariffRequestMessage(
                            controller.Context.ConnectedResponse,
                            controller.Id,
                            new TariffRequest(tariff));

                        var response = await controller
                            .HandleRequestAsync(
                                request,
                                controller.OnUpdateTariffRequestAsync,
                                BooleanResponseMessage.ForException,
                                cancellationToken)
                            .ConfigureAwait(false);

                        // A true or false result is returned only after the response is confirmed
                        // successful; a failure throws instead of returning false.
                        response.EnsureSuccess();

                        return response.Result;
                    }
                    catch (Exception exception)
                    {
                        operation.TrackException(exception);
                        throw;
                    }
                }

                /// <summary>
                ///     Adds a new tariff to the Torrinix network.
                /// </summary>
                /// <param name="tariffDefinition">The <see cref="TariffDefinition" /></param>
                /// <param name="cancellationToken">An optional <see cref="CancellationToken" /></param>
                /// <returns>A <see cref="Task" /> that represents the asynchronous operation and returns an <see cref="ITariff" />.</returns>
                public async Task<ITariff> AddAsync(TariffDefinition tariffDefinition,
                    CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

                    try
                    {
                        await using var controller = await SafeGetControllerAsync(
                            GetControllerAsync).ConfigureAwait(false);

                        // The creator id is passed only on add, in the last position after three
                        // nulls, so the argument order must match the Tariff constructor exactly.
                        var tariff = new Tariff(
                            tariffDefinition.StartDate,
                            tariffDefinition.TariffName,
                            tariffDefinition.UtilityName,
                            tariffDefinition.Country,
                            tariffDefinition.Description,
                            tariffDefinition.EndDate,
                            null,
                            tariffDefinition.EnergyRateStructureJson,
                            tariffDefinition.EnergyWeekdayScheduleJson,
                            tariffDefinition.EnergyWeekendScheduleJson,
                            null,
                            null,
                            tariffDefinition.Source,
                            tariffDefinition.TariffJson,
                            null,
                            null,
                            null,
                            tariffDefinition.UserCreatorId
                        );

                        var request = new AddTariffRequestMessage(
                            controller.Context.ConnectedResponse,
                            controller.Id,
                            new TariffRequest(tariff));

                        var response = await controller
                            .HandleRequestAsync(
                                request,
                                controller.OnAddTariffRequestAsync,
                                BooleanResponseMessage.ForException,
                                cancellationToken)
                            .ConfigureAwait(false);

                        response.EnsureSuccess();

                        // The add message returns only a Boolean, so the stored tariff is read
                        // back through a second request by utility and tariff name.
                        var tariffs = await TorrinixGraphClient
                            .TorrinixApplication
                            .Tariffs
                            .Request()
                            .GetTariffsAsync(tariffDefinition.UtilityName, tariffDefinition.TariffName, cancellationToken)
                            .ConfigureAwait(false);

                        // Of the tariffs returned, the first whose utility name and tariff name
                        // both match exactly is taken; the list may be null, and that case gives
                        // no match.
                        var result = tariffs?
                            .FirstOrDefault(x =>
                                x.UtilityName == tariffDefinition.UtilityName &&
                                x.TariffName == tariffDefinition.TariffName);

                        // If nothing matches after a successful add, an ArgumentException is
                        // thrown against UtilityName, so this method never returns null.
                        Guard.Throw.ArgumentException(result is null, Resources.Strings.RequestException_NotFound,
                            nameof(tariffDefinition.UtilityName));

                        return result!;
                    }
                    catch (Exception exception)
                    {
                        operation.TrackException(exception);
                        throw;
                    }
                }

                /// <summary>
                ///     Decommissions a tariff in the Torrinix network.
                ///     This method decommissions a tariff based on the provided parameters and sends a request to the Torrinix network.
                /// </summary>
                /// <param name="tariffDefinition">The <see cref="TariffDefinition" /></param>
                /// <param name="cancellationToken">An optional <see cref="CancellationToken" /></param>
                /// <returns>
                ///     A <see cref="Task" /> that represents the asynchronous operation.
                ///     The task result is a Boolean value indicating the success of the decommissioning process.
                /// </returns>
                public async Task<bool> DecommissionAsync(TariffDefinition tariffDefinition,
                    CancellationToken cancellationToken = default)
                {
                    using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

                    try
                    {
                        await using var controller = await SafeGetControllerAsync(
                            GetControllerAsync).ConfigureAwait(false);

                        // Decommissioning sends only the identifying fields, the dates and the
                        // source; every other field is left null.
                        var tariff = new Tariff(
                            tariffDefinition.StartDate,
                            tariffDefinition.TariffName,
                            tariffDefinition.UtilityName,
                            null,
                            null,
                            tariffDefinition.EndDate,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            tariffDefinition.Source);

                        var request = new DecommissionTariffRequestMessage(
                            controller.Context.ConnectedResponse,
                            controller.Id,
                            new TariffRequest(tariff));

                        var response = await controller
                            .HandleRequestAsync(
                                request,
                                controller.OnDecommissionTariffRequestAsync,
                                BooleanResponseMessage.ForException,
                                cancellationToken)
                            .ConfigureAwait(false);

                        response.EnsureSuccess();

                        return response.Result;
                    }
                    catch (Exception exception)
                    {
                        operation.TrackException(exception);
                        throw;
                    }
                }

                /// <summary>
                /// Every tariff call resolves its controller through this path, keyed by
                /// ControllerId.
                /// </summary>
                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                private Task<TorrinixApplicationController> GetControllerAsync()
                    => TorrinixGraphClient
                        .Applications
                        .Torrinix[ControllerId]
                        .Controller()
                        .GetAsync();
            }
        }

        /// <summary>
        ///     A <see cref="CollectionRequest{T}" /> builder for the <see cref="TorrinixApplicationController" /> to retrieve
        ///     <see cref="TorrinixUser" /> that are directly associated to the role.
        /// </summary>
        public sealed class TorrinixUserCollectionRequestBuilder
        {
            /// <summary>
            /// Both values are captured once when the builder is created and passed unchanged to
            /// every request it builds.
            /// </summary>
            private readonly Guid _controllerId;
            private readonly TorrinixGraphClient _torrinixGraphClient;

            internal TorrinixUserCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
            {
                _controllerId = controllerId;
                _torrinixGraphClient = torrinixGraphClient;
            }

            /// <summary>
            ///     A <see cref="CollectionRequest{T}" /> representing the `Torrinix' Tree' for the torrinix.
            /// </summary>
            public record CollectionRequest<T> :
                EdgeCollectionRequest<ApplicationRole, T,
                    CollectionRequest<T>> where T : Vertex, ITorrinixUser
            {
                /// <summary>
                /// Restricts edges to the outgoing role edges of the application.
                /// </summary>
                internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(controllerId, torrinixGraphClient, ApplicationController.RoleCollectionRequestBuilder.IsInRole, allocator, EdgeType.Out)
                {
                }

                /// <inheritdoc />
                protected override Type EqualityContract
                    => typeof(CollectionRequest<T>);

                /// <inheritdoc />
                public override string ToString()
                {
                    var stringBuilder = new StringBuilder();
                    stringBuilder.Append("CollectionRequest");
                    stringBuilder.Append(" { ");

                    // PrintMembers returns true only when it wrote members, so the extra space is
                    // added only then, giving "CollectionRequest { }" when there are none.
                    if (PrintMembers(stringBuilder))
                    {
                        stringBuilder.Append(' ');
                    }

                    stringBuilder.Append('}');

                    return stringBuilder.ToString();
                }

                /// <inheritdoc />
                protected override bool PrintMembers(StringBuilder builder)
                    => base.PrintMembers(builder);

                /// <inheritdoc />
                public override int GetHashCode()
                    => base.GetHashCode();

                /// <inheritdoc />
                public virtual bool Equals(CollectionRequest<T>? other)
                    => ReferenceEquals(this, other) || base.Equals(other);
            }

            /// <summary>
            ///     A <see cref="CollectionRequest{T}" /> instance for retrieving <see cref="ITorrinixUser" /> with the allocator
            ///     <see cref="TorrinixUserJsonSerializer.GetTorrinixUser" />.
            /// </summary>
            /// <returns>
            ///     An <see cref="CollectionRequest{T}" /> instance for retrieving <see cref="ITorrinixUser" /> with the allocator
            ///     <see cref="TorrinixUserJsonSerializer.GetTorrinixUser" />.
            /// </returns>
            public CollectionRequest<TorrinixUser> Request()
                => new(_controllerId, _torrinixGraphClient, TorrinixUserJsonSerializer.GetTorrinixUser);

            /// <summary>
            ///     A <see cref="CollectionRequest{T}" /> instance for retrieving <see cref="ITorrinixUser" /> with the allocator
            ///     <see cref="TorrinixUserJsonSerializer.GetTorrinixUserController" />.
            /// </summary>
            /// <returns>
            ///     An <see cref="CollectionRequest{T}" /> instance for retrieving <see cref="ITorrinixUser" /> with the allocator
            ///     <see cref="TorrinixUserJsonSerializer.GetTorrinixUserController" />.
            /// </returns>
            internal CollectionRequest<TorrinixUserController> Controller()
                => new(_controllerId, _torrinixGraphClient, TorrinixUserJsonSerializer.GetTorrinixUserController);
        }
    }
}
