/*
 * Represents one installation of a HES application as a graph vertex and carries operations on it
 * as request messages. Callers reach an installation through CollectionRequestBuilder's indexer
 * and a RequestBuilder. Each ApplicationInstallationRequest operation fetches the controller
 * vertex through GetControllerAsync, builds a message correlated by the controller's
 * Context.ConnectedResponse, and hands it to HandleRequestAsync together with one of the
 * controller's On... handlers and a ForException factory. Most handlers pass the message to the
 * IRequestForwarder service, while the two control-summary handlers query ControlSummary vertices
 * in the graph directly. The constructor and ToJson map the same fourteen JSON keys, and the
 * record members build equality, hashing and printing over those fields.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Actors.HesApplications.Configurations;
using Torrinix.Actors.HesApplications.Edges;
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Actors.HesApplications.Responses;
using Torrinix.Actors.Requests;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Requests;
using Torrinix.Graph.Responses;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Telemetry;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;

using Json = System.Text.Json.Serialization.JsonPropertyNameAttribute;
using Xml = System.Xml.Serialization.XmlElementAttribute;
using System.Text.Json.Serialization;
using Torrinix.Actors.Configuration;
using Resources = Torrinix.Resources.Strings;

namespace Torrinix.Actors.HesApplications;
/// <summary>
///     Represents the HESApplication to be handled by the controller.
/// </summary>
public sealed record HesApplicationInstallationController : VirtualActorController,
   IHesApplicationInstallation
{
   #region RequestBuilder
   /// <summary>
   ///     Represents a collection controller request builder.
   /// </summary>
   public class CollectionRequestBuilder : VertexCollectionRequestBuilder
   {
      /// <summary>
      ///     Token constructor.
      /// </summary>
      /// <param name="torrinixGraphClient">The context.</param>
      internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient) { }
      /// <summary>
      /// Builds a RequestBuilder for the given installation id that shares this builder's
      /// TorrinixGraphClient; creating it only passes the id and the client to the RequestBuilder
      /// constructor.
      /// </summary>
      public RequestBuilder this[System.Guid id]
         => new(id, TorrinixGraphClient);

      /// <summary>
      ///     Gets the data entity collection request.
      /// </summary>
      /// <returns>The collection request.</returns>
      public CollectionRequest Request() =>
         new( TorrinixGraphClient );

      /// <summary>
      ///     Represents a collection data entity request.
      /// </summary>
      public sealed record CollectionRequest : VertexCollectionRequest<HesApplicationInstallation, CollectionRequest>
      {
         /// <summary>
         ///     Token constructor.
         /// </summary>
         /// <param name="torrinixGraphClient">The context.</param>
         internal CollectionRequest(
            TorrinixGraphClient torrinixGraphClient )
            : base( torrinixGraphClient, HesApplicationInstallationJsonSerializer.GetHesApplicationInstallation )
         { }
         /// <summary>
         /// Returning the exact type means record equality never treats a CollectionRequest as
         /// equal to an instance of another record type that derives from the same base.
         /// </summary>
         protected override System.Type EqualityContract => typeof( CollectionRequest );
         /// <summary>
         /// Formats the type name followed by the members in braces. If PrintMembers writes "A = 1"
         /// and returns true, the result is "CollectionRequest { A = 1 }"; if it returns false, the
         /// result is "CollectionRequest { }".
         /// </summary>
         public override string ToString()
         {
            var builder = new StringBuilder();
            builder.Append( $"{nameof( CollectionRequest )}" );
            builder.Append( " { " );
            if ( PrintMembers( builder ) )
            {
               builder.Append( ' ' );
            }
            builder.Append( '}' );
            return builder.ToString();
         }
         /// <summary>
         /// Adds no members of its own, so the printed members are exactly those of the base
         /// request.
         /// </summary>
         protected override bool PrintMembers( StringBuilder builder )
            => base.PrintMembers( builder );
         /// <summary>
         /// The hash code comes only from the base, which matches Equals below, because Equals also
         /// defers to the base after its reference check.
         /// </summary>
         public override int GetHashCode()
            => base.GetHashCode();
         /// <summary>
         /// The same instance returns true without calling the base; in every other case equality
         /// is decided by the base record.
         /// </summary>
         public bool Equals( CollectionRequest? other )
            => ReferenceEquals( this, other ) || base.Equals( other );
      }
   }
   #endregion

   #region RequestBuilder
   /// <summary>
   ///     Represents a controller request builder.
   /// </summary>
   public sealed record RequestBuilder : VertexRequestBuilder
   {
      /// <summary>
      ///     Token constructor.
      /// </summary>
      /// <param name="controllerId">The controller's identifier.</param>
      /// <param name="torrinixGraphClient">The context.</param>
      internal RequestBuilder(
         System.Guid controllerId,
         TorrinixGraphClient torrinixGraphClient )
         : base( controllerId, torrinixGraphClient )
      { }

      /// <summary>
      /// Does the same as in CollectionRequest: a RequestBuilder never compares equal to another
      /// record type that shares its base.
      /// </summary>
      protected override System.Type EqualityContract => typeof( RequestBuilder );
      /// <summary>
      /// This is the request object for one installation. T sets what the allocator builds, so
      /// Request() works with a HesApplicationInstallation while Controller() yields the controller
      /// itself, whose On... handlers the operations below pass to HandleRequestAsync.
      /// </summary>
      public sealed record ApplicationInstallationRequest<T> : VirtualActorController.RequestBuilder.EntityRequest<T>, System.IEquatable<ApplicationInstallationRequest<T>>
         where T : Vertex
               , IHesApplicationInstallation
      {
         /// <summary>
         ///     Token constructor.
         /// </summary>
         /// <param name="id">The unique identifier.</param>
         /// <param name="torrinixGraphClient">The context.</param>
         /// <param name="allocator">The allocator.</param>
         internal ApplicationInstallationRequest(
            System.Guid id,
            TorrinixGraphClient torrinixGraphClient,
            ResourceAllocator<T> allocator )
            : base( id, torrinixGraphClient, allocator )
         { }
         /// <summary>
         ///    Sends a control to the controller.
         /// </summary>
         /// <param name="control"> The control to send.</param>
         /// <param name="cancellationToken"> The cancellation token.</param>
         /// <returns>A control status.</returns>
         public async Task<IControlStatus?> SendControlAsync(
            IControl control,
            CancellationToken cancellationToken = default )
         {
            // Each operation opens a telemetry operation named after itself before anything else,
            // so a failure while loading the controller is also recorded by the catch below.
            IDependencyTelemetry operation =
               Telemetry.Telemetry.TrackOperation<HesApplicationInstallationController>(
                  operation: nameof( SendControlAsync ) );
            try
            {
               // The controller is fetched again on every call through GetControllerAsync, so the
               // status and configuration checked below are those stored at call time, not values
               // held by this request object.
               HesApplicationInstallationController controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync<HesApplicationInstallationController>( GetControllerAsync );

               // The parent application is looked up by the installation's ApplicationId; it is
               // needed only for the permission check further down.
               HesApplication hesApplication = await TorrinixGraphClient.HesApplications[controller.ApplicationId]
                                                                      .Request()
                                                                      .GetAsync( cancellationToken );

               // Only installations whose configuration definition is a
               // DerFlexibilityAppConfigurationDefinition get the status and enrollment checks.
               // Any other definition goes straight to the permission check.
               if ( controller.Configuration.Definition is DerFlexibilityAppConfigurationDefinition derFlexibilityAppConfiguration )
               {
                  // Status is nullable, so a null status also fails this test. For example, both
                  // Installing and null lead to BadRequest, and only Installed passes. The message
                  // is formatted with this request's Id.
                  if ( controller.Status != ApplicationStatus.Installed )
                  {
                     throw RequestException.BadRequest( string.Format( Resources.Strings.InvalidOperationException_ApplicationNotInstalled, Id ) );
                  }

                  // The property pattern matches every EnrollmentState except Enrolled, so an
                  // installed installation that is not enrolled is refused with BadRequest.
                  if ( derFlexibilityAppConfiguration is
                     { EnrollmentState: not EnrollmentState.Enrolled } )
                  {
                     throw RequestException.BadRequest( string.Format( Resources.Strings.InvalidOperationException_ApplicationNotEnrolled, Id ) );
                  }
               }

               // The right is checked against the control itself with Permissions.Create. When the
               // application lacks that right, the call fails with Unauthorized and no message is
               // built.
               if ( !hesApplication.HasRight( control, Permissions.Create ) )
               {
                  throw RequestException.Unauthorized( nameof( SendControlAsync ) );
               }

               // The control and the controller id travel inside a HesApplicationControlRequest.
               // The message is correlated through the controller's Context.ConnectedResponse, as
               // in every other operation here.
               HesApplicationRequestMessage relayMessage =
                  new( correlation: controller.Context.ConnectedResponse,
                       actorId: controller.Id,
                       request: new HesApplicationControlRequest( control, controller.Id ) );

               // OnSendRequestAsync is passed as the handler and
               // HesApplicationResponseMessage.ForException as the error factory; the handler uses
               // the same factory when forwarding throws.
               HesApplicationResponseMessage? response =
                  await controller.HandleRequestAsync( relayMessage,
                                                       controller.OnSendRequestAsync,
                                                       HesApplicationResponseMessage.ForException,
                                                       cancellationToken );

               // The result is cast to HesApplicationControlResponse. A missing StatusResponse
               // yields null, while a result of another type makes the cast throw, which the catch
               // records and rethrows.
               return ((HesApplicationControlResponse)response.Result).StatusResponse?.ControlStatus;
            }
            catch ( System.Exception? e )
            {
               // The exception is recorded on the telemetry operation and then rethrown with a
               // bare throw, so the caller receives the original exception and its stack.
               operation.TrackException( e );
               throw;
            }
            finally
            {
               // Disposing the operation in finally ends it on both success and failure.
               operation?.Dispose();
            }
         }

         /// <summary>
         ///     Echo grain.
         /// </summary>
         /// <param name="echoMessage">The echo message.</param>
         /// <param name="cancellationToken">The cancellation token.</param>
         /// <returns>The echo message.</returns>
         public async Task<string> EchoGrainAsync( string echoMessage, CancellationToken cancellationToken = default )
         {
            IDependencyTelemetry operation =
               Telemetry.Telemetry.TrackOperation<HesApplicationInstallationController>(
                  operation: nameof( EchoGrainAsync ) );
            try
            {
               // Echo takes the same path as SendControlAsync but skips the status, enrollment and
               // permission checks. It only relays the text inside a HesApplicationEchoRequest.
               HesApplicationInstallationController controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync<HesApplicationInstallationController>( GetControllerAsync );

               HesApplicationRequestMessage relayMessage =
                  new( correlation: controller.Context.ConnectedResponse,
                       actorId: controller.Id,
                       request: new HesApplicationEchoRequest( echoMessage, controller.Id ) );

               HesApplicationResponseMessage? response =
                  await controller.HandleRequestAsync( relayMessage,
                                                       controller.OnSendRequestAsync,
                                                       HesApplicationResponseMessage.ForException,
                                                       cancellationToken );

               // The cast expects a HesApplicationEchoResponse; the returned string is its
               // EchoMessage.
               return ((HesApplicationEchoResponse)response.Result).EchoMessage;
            }
            catch ( System.Exception? e )
            {
               operation.TrackException( e );
               throw;
            }
            finally
            {
               operation?.Dispose();
            }
         }

         /// <summary>
         /// Returns one page of control summaries for the date range, page size and continuation
         /// token held in the filter. The handler used here queries the graph itself instead of
         /// forwarding the message.
         /// </summary>
         public async Task<PagedResult<IControl>> GetPagedControlsSummaryAsync(
            ControlsSummaryFilter filter,
            CancellationToken cancellationToken = default )
         {
            IDependencyTelemetry operation =
               Telemetry.Telemetry.TrackOperation<HesApplicationInstallationController>(
                  operation: nameof( GetPagedControlsSummaryAsync ) );

            try
            {
               // await using disposes the fetched controller asynchronously when the method
               // leaves, whether it returns or throws.
               await using HesApplicationInstallationController controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync<HesApplicationInstallationController>( GetControllerAsync );

               // The actor id here is this request's Id; the controller was fetched by that same
               // Id, so it names the same installation as controller.Id.
               HesApplicationRequestMessage relayMessage =
                  new( correlation: controller.Context.ConnectedResponse,
                       actorId: Id,
                       request: new HesApplicationListControlSummaryRequest(
                          installationId: controller.Id,
                          summaryFilter: filter ) );

               // OnGetControlSummaryFilterRequestAsync builds the page, and its result is cast
               // directly to the list response type.
               HesApplicationListControlSummaryResponse response =
                  (HesApplicationListControlSummaryResponse)(await controller.HandleRequestAsync(
                     relayMessage,
                     controller.OnGetControlSummaryFilterRequestAsync,
                     HesApplicationResponseMessage.ForException,
                     cancellationToken )).Result;

               // A null ControlList becomes an empty collection, and the continuation token from
               // the query is passed on for the next page. The page size is echoed from the
               // filter, not counted from the results.
               return new PagedResult<IControl>(
                  results: response.ControlList ?? [],
                  token: response.ContinuationToken,
                  pageSize: filter.PageSize );
            }
            catch ( System.Exception? e )
            {
               operation.TrackException( e );
               throw;
            }
            finally
            {
               operation?.Dispose();
            }
         }

         /// <summary>
         ///     Gets the control summary.
         /// </summary>
         /// <param name="controlId">The control id.</param>
         /// <param name="cancellationToken">The cancellation token.</param>
         /// <returns>The control.</returns>
         public async Task<IControl?> GetControlSummaryAsync( string controlId, CancellationToken cancellationToken = default )
         {
            IDependencyTelemetry operation =
               Telemetry.Telemetry.TrackOperation<HesApplicationInstallationController>(
                  operation: nameof( GetControlSummaryAsync ) );

            try
            {
               // Disposes the controller in the same way as GetPagedControlsSummaryAsync; the
               // request names a single control by its id within this installation.
               await using HesApplicationInstallationController controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync<HesApplicationInstallationController>( GetControllerAsync );

               HesApplicationRequestMessage relayMessage =
                  new( correlation: controller.Context.ConnectedResponse,
                       actorId: Id,
                       request: new HesApplicationGetControlSummaryRequest(
                          installationId: controller.Id,
                          controlId: controlId ) );

               // OnGetControlSummaryRequestAsync returns the Control of the first matching
               // summary, so the value here is null when no summary with that id exists.
               HesApplicationGetControlSummaryResponse response =
                  (HesApplicationGetControlSummaryResponse)(await controller.HandleRequestAsync(
                     relayMessage,
                     controller.OnGetControlSummaryRequestAsync,
                     HesApplicationResponseMessage.ForException,
                     cancellationToken )).Result;

               return response.Control;
            }
            catch ( System.Exception? e )
            {
               operation.TrackException( e );
               throw;
            }
            finally
            {
               operation?.Dispose();
            }
         }

         /// <summary>
         ///     Clean control data.
         /// </summary>
         /// <param name="controlId"> The controlId.</param>
         /// <param name="cancellationToken"> The cancellation token.</param>
         /// <returns> a <see cref="bool"/> representing the cleanup command submission.</returns>
         public async Task<bool> CleanControlDataAsync( string controlId, CancellationToken cancellationToken = default )
         {
            IDependencyTelemetry operation =
               Telemetry.Telemetry.TrackOperation<HesApplicationInstallationController>(
                  operation: nameof( CleanControlDataAsync ) );
            try
            {
               await using HesApplicationInstallationController controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync<HesApplicationInstallationController>( GetControllerAsync );

               // The clean-up request carries the installation id and the control id, and it goes
               // to the boolean forwarding handler instead of a query.
               HesApplicationRequestMessage relayMessage =
                  new( correlation: controller.Context.ConnectedResponse,
                       actorId: Id,
                       request: new HesApplicationCleanControlDataRequest(
                          installationId: controller.Id,
                          controlId: controlId ) );


               // The result is whatever the forwarded BooleanResponseMessage reports, and
               // BooleanResponseMessage.ForException shapes any failure response.
               BooleanResponseMessage response = await controller.HandleRequestAsync(relayMessage, controller.OnSendRequestBooleanResponseAsync, BooleanResponseMessage.ForException, cancellationToken );
               return response.Result;
            }
            catch ( System.Exception? e )
            {
               operation.TrackException( e );
               throw;
            }
            finally
            {
               operation?.Dispose();
            }
         }

         /// <summary>
         ///     Update the control earnings.
         /// </summary>
         /// <param name="controlId"> The control id.</param>
         /// <param name="controlEarnings"> The control earnings.</param>
         /// <param name="cancellationToken"> The cancellation token.</param>
         /// <returns> a <see cref="bool"/> representing the request result.</returns>
         public async Task<bool> UpdateControlEarningsAsync( string controlId, IControlEarnings controlEarnings, CancellationToken cancellationToken = default )
         {
            IDependencyTelemetry operation =
               Telemetry.Telemetry.TrackOperation<HesApplicationInstallationController>(
                  operation: nameof( UpdateControlEarningsAsync ) );
            try
            {
               await using HesApplicationInstallationController controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync<HesApplicationInstallationController>( GetControllerAsync );

               // The update first reads the current control through the same get-summary request
               // and handler that GetControlSummaryAsync uses, so the rules below are checked
               // against the stored summary.
               HesApplicationRequestMessage relayMessage =
                  new( correlation: controller.Context.ConnectedResponse,
                       actorId: Id,
                       request: new HesApplicationGetControlSummaryRequest(
                          installationId: controller.Id,
                          controlId: controlId ) );

               IControlDefinition? control = ((HesApplicationGetControlSummaryResponse)(await controller.HandleRequestAsync(
                  relayMessage,
                  controller.OnGetControlSummaryRequestAsync,
                  HesApplicationResponseMessage.ForException,
                  cancellationToken )).Result).Control;

               // When no summary exists for the id, the update stops with NotFound before any
               // earnings message is built.
               if ( control is null )
               {
                  throw RequestException.NotFound( $"Control {controlId} is not found." );
               }

               // Without a status the rules below cannot be evaluated, so this case also ends in
               // NotFound.
               if ( control.Status is null )
               {
                  throw RequestException.NotFound( $"Unable to update earnings. Control {controlId} status is unknown." );
               }

               ControlEventStatus controlStatus = control.Status.Status;
               IControlEarnings? currentControlEarnings = control.ControlEarnings;

               // The final cost can be set once. For example, an incoming FinalCost of "12.5"
               // against a stored FinalCost of "10" throws, while a stored null or empty FinalCost
               // lets the value reach the next rule.
               if ( !string.IsNullOrEmpty( controlEarnings.FinalCost ) )
               {
                  if ( !string.IsNullOrEmpty( currentControlEarnings?.FinalCost ) )
                  {
                     throw RequestException.NotFound( $"Unable to update the final cost. It is already set to {currentControlEarnings.FinalCost}" );
                  }
               }

               // A final cost is refused while IsActiveControlStatus is true for the current
               // status. An update that leaves FinalCost empty skips this rule.
               if ( !string.IsNullOrEmpty( controlEarnings.FinalCost ) && controlStatus.IsActiveControlStatus() )
               {
                  throw RequestException.NotFound( $"Unable to update the final earning of the active control. Control status is {controlStatus}." );
               }

               // A running cost is accepted only while IsRunning is true; a RunningCost sent for a
               // control that is not running throws.
               if ( !string.IsNullOrEmpty( controlEarnings.RunningCost ) && !controlStatus.IsRunning() )
               {
                  throw RequestException.NotFound( $"Unable to update running earning of a non active control. Control status is {controlStatus}." );
               }

               // A price description is refused once the control is running or completed. Each
               // rule here throws NotFound with a message that names the status, and an update
               // that sets none of the three strings passes all of them.
               if ( !string.IsNullOrEmpty( controlEarnings.PriceDescription ) )
               {
                  if ( controlStatus.IsRunning() || controlStatus.IsCompletedControlStatus() )
                  {
                     throw RequestException.NotFound( $"Unable to update price description for a running or completed control. Control status is {controlStatus}." );
                  }
               }

               // The update message is built only after every rule has passed. It carries the
               // control id, the installation id and the earnings exactly as given.
               HesApplicationRequestMessage updateControlEarningsMessage =
                  new( correlation: controller.Context.ConnectedResponse,
                       actorId: Id,
                       request: new HesApplicationControlEarningsUpdateRequest(
                          controlId,
                          controller.Id,
                          controlEarnings ) );


               // The boolean from the forwarded update is returned unchanged.
               BooleanResponseMessage response = await controller.HandleRequestAsync( updateControlEarningsMessage, controller.OnSendRequestBooleanResponseAsync, BooleanResponseMessage.ForException, cancellationToken );
               return response.Result;
            }
            catch ( System.Exception? e )
            {
               operation.TrackException( e );
               throw;
            }
            finally
            {
               operation?.Dispose();
            }
         }


         /// <summary>
         ///     Resets the grain.
         /// </summary>
         /// <param name="cancellationToken"> The cancellation token.</param>
         /// <returns> A request confirmation.</returns>
         public async Task<bool> ResetGrainAsync( CancellationToken cancellationToken = default )
         {
            IDependencyTelemetry operation =
               Telemetry.Telemetry.TrackOperation<HesApplicationInstallationController>(
                  operation: nameof( ResetGrainAsync ) );
            try
            {
               // Reset uses its own message type and the OnSendGrainResetAsync handler, and it
               // runs no status check first.
               HesApplicationInstallationController controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync<HesApplicationInstallationController>( GetControllerAsync );

               HesApplicationInstallationResetRequestMessage relayMessage =
                  new( correlation: controller.Context.ConnectedResponse,
                       actorId: controller.Id,
                       request: new HesApplicationInstallationResetRequest( controller.Id ) );

               BooleanResponseMessage response =
                  await controller.HandleRequestAsync( relayMessage,
                                                       controller.OnSendGrainResetAsync,
                                                       BooleanResponseMessage.ForException,
                                                       cancellationToken );

               return response.Result;
            }
            catch ( System.Exception? e )
            {
               operation.TrackException( e );
               throw;
            }
            finally
            {
               operation?.Dispose();
            }
         }

         /// <summary>
         /// Sets the owner of this installation. The request holds only the new owner id; the
         /// target installation is given by the message's actor id.
         /// </summary>
         public async Task<bool> SetOwner( System.Guid ownerId, CancellationToken cancellationToken = default )
         {
            IDependencyTelemetry operation =
               Telemetry.Telemetry.TrackOperation<HesApplicationInstallationController>(
                  operation: nameof( SetOwner ) );
            try
            {
               HesApplicationInstallationController controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync<HesApplicationInstallationController>( GetControllerAsync );

               HesApplicationInstallationSetOwnerRequestMessage relayMessage =
                  new( correlation: controller.Context.ConnectedResponse,
                       actorId: controller.Id,
                       request: new HesApplicationInstallationSetOwnerRequest( ownerId ) );

               // OnSendSetOwnerAsync forwards the message and returns its boolean result; failures
               // become BooleanResponseMessage.ForException responses.
               BooleanResponseMessage response =
                  await controller.HandleRequestAsync( relayMessage,
                                                       controller.OnSendSetOwnerAsync,
                                                       BooleanResponseMessage.ForException,
                                                       cancellationToken );

               return response.Result;
            }
            catch ( System.Exception? e )
            {
               operation.TrackException( e );
               throw;
            }
            finally
            {
               operation?.Dispose();
            }
         }

         /// <summary>
         /// Removes this installation with a SoftDeleteGrainRequestMessage, after first testing the
         /// installation's status.
         /// </summary>
         public async Task<bool> RemoveInstallationAsync( CancellationToken cancellationToken = default )
         {
            IDependencyTelemetry operation =
               Telemetry.Telemetry.TrackOperation<HesApplicationInstallationController>(
                  operation: nameof( RemoveInstallationAsync ) );
            try
            {
               HesApplicationInstallationController controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync<HesApplicationInstallationController>( GetControllerAsync );

               // The condition is true for Installed or Installing; a null status or any other
               // status makes it false.
               bool condition = controller.Status is ApplicationStatus.Installed or ApplicationStatus.Installing;
               // Guard.Throw.InvalidOperationException receives that condition together with the
               // cannot-remove-installed message formatted with this Id.
               Guard.Throw.InvalidOperationException( condition, string.Format( Resources.Strings.InvalidOperationException_CannotRemoveInstalledApplication, Id ) );
                              
               // The soft-delete message carries no request payload, only the correlation and the
               // actor id.
               SoftDeleteGrainRequestMessage relayMessage =
                  new( correlation: controller.Context.ConnectedResponse,
                       actorId: controller.Id);

               BooleanResponseMessage response =
                  await controller.HandleRequestAsync(
                  relayMessage, controller.OnRemoveInstallationRequestAsync,
                  BooleanResponseMessage.ForException,
                  cancellationToken );

               return response.Result;
            }
            catch ( System.Exception? e )
            {
               operation.TrackException( e );
               throw;
            }
            finally
            {
               operation?.Dispose();
            }
         }

         /// <summary>
         /// Changes the enrollment state, the same state SendControlAsync checks for DER
         /// flexibility configurations. It returns the installation held in the response instead of
         /// a bool.
         /// </summary>
         public async Task<IHesApplicationInstallation> SetEnrollmentStateAsync( EnrollmentState enrollmentState, CancellationToken cancellationToken = default )
         {
            IDependencyTelemetry operation =
               Telemetry.Telemetry.TrackOperation<HesApplicationInstallationController>(
                  operation: nameof( SetEnrollmentStateAsync ) );
            try
            {
               HesApplicationInstallationController controller = await Torrinix.Graph.CollectionRequest.SafeGetControllerAsync<HesApplicationInstallationController>( GetControllerAsync );

               // The request holds only the new enrollment state; the installation is named by the
               // message's actor id.
               HesApplicationSetEnrollmentStateRequestMessage relayMessage =
                  new( correlation: controller.Context.ConnectedResponse,
                       actorId: controller.Id,
                       request: new HesApplicationSetEnrollmentStateRequest( enrollmentState ) );

               // The response type is HesApplicationInstallationResponseMessage, so Result is the
               // IHesApplicationInstallation that the response carries.
               HesApplicationInstallationResponseMessage response =
                  await controller.HandleRequestAsync( relayMessage,
                                                       controller.OnSetEnrollmentStateAsync,
                                                       HesApplicationInstallationResponseMessage.ForException,
                                                       cancellationToken );

               return response.Result;
            }
            catch ( System.Exception? e )
            {
               operation.TrackException( e );
               throw;
            }
            finally
            {
               operation?.Dispose();
            }
         }
         /// <summary>
         /// AggressiveInlining is only a hint to the JIT. The method goes back through the client's
         /// installation indexer with this request's Id and calls Controller().GetAsync(), so each
         /// call reads the controller vertex again.
         /// </summary>
         [MethodImpl( MethodImplOptions.AggressiveInlining )]
         private Task<HesApplicationInstallationController> GetControllerAsync()
            => TorrinixGraphClient.HesApplicatiosInstallations[Id].Controller().GetAsync();

         /// <summary>
         /// Adds no members, so printing shows only what the base entity request prints.
         /// </summary>
         protected override bool PrintMembers( StringBuilder builder )
            => base.PrintMembers( builder );
         /// <summary>
         /// Uses the same format as the other ToString overrides. nameof drops the type argument,
         /// so the output reads "ApplicationInstallationRequest { ... }" without &lt;T&gt;.
         /// </summary>
         public override string ToString()
         {
            var builder = new StringBuilder();
            builder.Append( $"{nameof( ApplicationInstallationRequest<T> )}" );
            builder.Append( " { " );
            if ( PrintMembers( builder ) )
               builder.Append( ' ' );
            builder.Append( '}' );
            return builder.ToString();
         }
         public override int GetHashCode()
            => base.GetHashCode();
         /// <summary>
         /// Returns true at once for the same instance; otherwise the base entity request decides
         /// equality.
         /// </summary>
         public bool Equals( ApplicationInstallationRequest<T>? other )
            => ReferenceEquals( this, other ) || base.Equals( other );
      }

      /// <summary>
      ///     Gets the data entity request.
      /// </summary>
      /// <returns>The data entity request.</returns>
      public ApplicationInstallationRequest<HesApplicationInstallation> Request() =>
         new( ControllerId, TorrinixGraphClient, HesApplicationInstallationJsonSerializer.GetHesApplicationInstallation );

      /// <summary>
      ///     Gets a controller request.
      /// </summary>
      /// <returns>A controller request.</returns>
      internal ApplicationInstallationRequest<HesApplicationInstallationController> Controller()
         => new(
            ControllerId,
            TorrinixGraphClient,
            HesApplicationInstallationJsonSerializer.GetHesApplicationInstallationController );

      /// <summary>
      ///     Gets a string representation of a vertex.
      /// </summary>
      /// <returns>A <see langword="string"/> representation of a vertex.</returns>
      public override string ToString()
      {
         // Prints "RequestBuilder { ... }", adding a space before the closing brace only when
         // PrintMembers returns true.
         var builder = new StringBuilder();
         builder.Append( $"{nameof( RequestBuilder )}" );
         builder.Append( " { " );
         if ( PrintMembers( builder ) )
            builder.Append( ' ' );
         builder.Append( '}' );
         return builder.ToString();
      }
      /// <summary>
      ///     Computes a hash code value.
      /// </summary>
      /// <returns>The hash code value.</returns>
      public override int GetHashCode()
         => base.GetHashCode();
      /// <summary>
      ///     Determines if an object is equal to this token.
      /// </summary>
      /// <param name="other">The object to compare.</param>
      /// <returns>True if the instances are equal otherwise false.</returns>
      public bool Equals( RequestBuilder? other )
         => ReferenceEquals( this, other ) || base.Equals( other );
   }

   #endregion

   #region IVertex
   /// <summary>
   ///     Initializes a new instance of <see cref="Vertex"/>.
   /// </summary>
   /// <param name="json">The sourced json element.</param>
   internal HesApplicationInstallationController( System.Text.Json.JsonElement json )
      : base( json )
   {
      // The constructor reads the same keys that ToJson writes, so a key renamed in one place must
      // be renamed in the other and in the matching Json and Xml attributes. Most nullable members
      // are read with TryGet methods, and the Guid and InstallDate members with Get methods.
      ActivationDate = json.TryGetDateTimeOffset( "activation" );
      ActiveControlStatus = SelmelixControlStatusJsonSerializer.TryGetSelmelixControlStatusArray( json, "activeControlStatus" );
      ApplicationId = json.GetGuid( "appId" );
      ApplicationName = json.TryGetString( "appName" );
      // Configuration holds the Definition that SendControlAsync tests for a DER flexibility
      // configuration.
      Configuration = ApplicationConfigurationJsonSerializer.GetApplicationConfiguration( json, "configuration" );
      DeviceId = json.GetGuid( "deviceId" );
      ExecutionStatus = ApplicationExecutionStatusJsonSerializer.TryGetApplicationExecutionStatus( json, "executionStatus" );
      InstallDate = json.GetDateTimeOffset( "installDate" );
      Price = PriceJsonSerializer.TryGetPrice( json, "price" );
      Status = ApplicationStatusJsonSerializer.TryGetApplicationStatus( json, "status" );
      SuspendedReason = SuspendedReasonJsonSerializer.TryGetSuspendedReason( json, "suspendedReason" );
      UninstallDate = json.TryGetDateTimeOffset( "uninstallDate" );
      Version = json.GetString( "version" );
      VersionId = json.GetGuid( "versionId" );
   }
   /// <summary>
   ///     Serializes the vertex.
   /// </summary>
   /// <param name="writer">The json writer.</param>
   public override void ToJson( Utf8JsonWriter writer )
   {
      // The base fields are written first, then this record's keys follow, with configuration
      // written last.
      base.ToJson( writer );
      // Nullable members go through the SafeWrite calls, while the Guid, InstallDate, version and
      // configuration members use the plain Write calls.
      writer.SafeWriteDateTimeOffset( "activation", ActivationDate );
      writer.SafeWriteObjectArray( "activeControlStatus", ActiveControlStatus );
      writer.WriteGuid( "appId", ApplicationId );
      writer.SafeWriteString( "appName", ApplicationName );
      writer.WriteGuid( "deviceId", DeviceId );
      writer.SafeWriteStringEnum( "executionStatus", ExecutionStatus );
      writer.WriteDateTimeOffset( "installDate", InstallDate );
      writer.SafeWriteObject( "price", Price );
      writer.SafeWriteStringEnum( "status", Status );
      writer.SafeWriteStringEnum( "suspendedReason", SuspendedReason );
      writer.SafeWriteDateTimeOffset( "uninstallDate", UninstallDate );
      writer.WriteString( "version", Version );
      writer.WriteGuid( "versionId", VersionId );
      writer.WriteObject( "configuration", Configuration );
   }

   /// <summary>
   ///     Gets the partition key.
   /// </summary>
   /// <value>
   ///     The partition key.
   /// </value>
   [Json( "pk" )]
   [Xml( "pk" )]
   public override string Type => "Actors/HesApplications/HesApplicationInstallation";
   #endregion

   #region IHESApplicationInstallation
   /// <summary>
   /// Each property pairs a JSON name and an XML name, and these match the keys used by the
   /// constructor and ToJson.
   /// </summary>
   [Json( "activation" )]
   [Xml( "activation" )]
   public System.DateTimeOffset? ActivationDate { get; init; }

   /// <summary>
   /// ActiveControlStatus is compared element by element in the HesApplicationInstallation overload
   /// of Equals and is hashed as a sequence in GetHashCode.
   /// </summary>
   [Json( "activeControlStatus" )]
   [Xml( "activeControlStatus" )]
   public IReadOnlyList<ISelmelixControlStatus>? ActiveControlStatus { get; init; }

   /// <summary>
   /// ApplicationId is the key SendControlAsync uses to load the parent HesApplication for its
   /// permission check.
   /// </summary>
   [Json( "appId" )]
   [Xml( "appId" )]
   public System.Guid ApplicationId { get; init; }

   [Json( "appName" )]
   [Xml( "appName" )]
   public string? ApplicationName { get; init; }

   [Json( "deviceId" )]
   [Xml( "deviceId" )]
   public System.Guid DeviceId { get; init; }

   [Json( "executionStatus" )]
   [Xml( "executionStatus" )]
   public ApplicationExecutionStatus? ExecutionStatus { get; init; }

   [Json( "installDate" )]
   [Xml( "installDate" )]
   public System.DateTimeOffset InstallDate { get; init; }

   [Json( "price" )]
   [Xml( "price" )]
   public IPrice? Price { get; init; }

   /// <summary>
   /// Status drives two checks: SendControlAsync requires Installed for DER flexibility
   /// configurations, and RemoveInstallationAsync tests for Installed or Installing.
   /// </summary>
   [Json( "status" )]
   [Xml( "status" )]
   public ApplicationStatus? Status { get; init; }

   [Json( "suspendedReason" )]
   [Xml( "suspendedReason" )]
   public SuspendedReason? SuspendedReason { get; init; }

   [Json( "uninstallDate" )]
   [Xml( "uninstallDate" )]
   public System.DateTimeOffset? UninstallDate { get; init; }

   [Json( "version" )]
   [Xml( "version" )]
   public string? Version { get; init; }

   [Json( "versionId" )]
   [Xml( "versionId" )]
   public System.Guid VersionId { get; init; }
   
   /// <summary>
   /// Its Definition must be a DerFlexibilityAppConfigurationDefinition for SendControlAsync to
   /// apply the status and enrollment checks.
   /// </summary>
   [Json( "configuration" )]
   [Xml( "configuration" )]
   public IApplicationConfiguration? Configuration { get; init; }

   #endregion

   #region IEquatable

   /// <summary>
   /// Compares against a HesApplicationInstallation. Base equality is checked first, then Type and
   /// thirteen members in two tuples of seven, then ActiveControlStatus as a sequence.
   /// </summary>
   public bool Equals( HesApplicationInstallation? other )
      => other is HesApplicationInstallation relational && base.Equals( relational )
                                                        && (Type, ActivationDate, ApplicationId, ApplicationName, DeviceId, ExecutionStatus, InstallDate)
                                                           .Equals( (relational.Type, relational.ActivationDate, relational.ApplicationId, relational.ApplicationName, relational.DeviceId, relational.ExecutionStatus, relational.InstallDate) )
                                                        && (Price, Status, SuspendedReason, UninstallDate, Version, VersionId, Configuration)
                                                           .Equals( (relational.Price, relational.Status, relational.SuspendedReason, relational.UninstallDate, relational.Version, relational.VersionId, relational.Configuration) )
                                                        && ActiveControlStatus!.AreSequenceEqual( relational.ActiveControlStatus! );

   /// <summary>
   /// Multiplies the base hash by 16777619 and adds the two tuple hashes and the sequence hash of
   /// ActiveControlStatus. These are the same values the HesApplicationInstallation Equals overload
   /// compares.
   /// </summary>
   public override int GetHashCode()
      => (base.GetHashCode() * 16777619)
         + (Type, ActivationDate, ApplicationId, ApplicationName, DeviceId, ExecutionStatus, InstallDate).GetHashCode()
         + (Price, Status, SuspendedReason, UninstallDate, Version, VersionId, Configuration).GetHashCode()
         + ActiveControlStatus!.GetSequentalHashCode();

   /// <summary>
   /// Prints "HesApplicationInstallationController { ... }". PrintMembers here always returns true,
   /// so a space always comes before the closing brace.
   /// </summary>
   public override string ToString()
   {
      var builder = new StringBuilder();
      builder.Append( $"{nameof( HesApplicationInstallationController )}" );
      builder.Append( " { " );
      if ( PrintMembers( builder ) )
         builder.Append( ' ' );
      builder.Append( '}' );
      return builder.ToString();
   }

   protected override bool PrintMembers( StringBuilder builder )
   {

      // The ", " separator is added only when the base printed members, so the list never starts
      // with a stray comma.
      if ( base.PrintMembers( builder ) )
         builder.Append( ", " );
      builder.Append( "ActivationDate = " );
      builder.Append( ActivationDate );
      builder.Append( ", ActiveControlStatus = " );
      // Casting to object selects StringBuilder.Append(object), which appends the member's
      // ToString output, or nothing when the member is null.
      builder.Append( (object?)ActiveControlStatus! );
      builder.Append( ", ApplicationId = " );
      builder.Append( ApplicationId );
      builder.Append( ", ApplicationName = " );
      builder.Append( (object?)ApplicationName! );
      builder.Append( ", DeviceId = " );
      builder.Append( DeviceId );
      builder.Append( ", ExecutionStatus = " );
      builder.Append( ExecutionStatus );
      builder.Append( ", InstallDate = " );
      builder.Append( InstallDate );
      builder.Append( ", Price = " );
      builder.Append( (object?)Price! );
      builder.Append( ", Status = " );
      builder.Append( Status );
      builder.Append( ", SuspendedReason = " );
      builder.Append( SuspendedReason );
      builder.Append( ", UninstallDate = " );
      builder.Append( UninstallDate );
      builder.Append( ", Version = " );
      builder.Append( (object?)Version! );
      builder.Append( ", VersionId = " );
      builder.Append( VersionId );
      builder.Append( ", Configuration = " );
      builder.Append( (object?)Configuration! );
      // Always returns true, because this override always appends its own members.
      return true;
   }
   /// <summary>
   ///     Determines if an object is equal to this instance.
   /// </summary>
   /// <param name="other">The object to compare.</param>
   /// <returns>True if the instances are equal otherwise false.</returns>
   public bool Equals( HesApplicationInstallationController? other )
      => ReferenceEquals( this, other )
         || base.Equals( other )
         && EqualityComparer<System.DateTimeOffset?>.Default.Equals( ActivationDate, other.ActivationDate )
         && EqualityComparer<IReadOnlyList<ISelmelixControlStatus>?>.Default.Equals( ActiveControlStatus, other.ActiveControlStatus )
         && EqualityComparer<System.Guid>.Default.Equals( ApplicationId, other.ApplicationId )
         && EqualityComparer<string?>.Default.Equals( ApplicationName, other.ApplicationName )
         && EqualityComparer<System.Guid>.Default.Equals( DeviceId, other.DeviceId )
         && EqualityComparer<ApplicationExecutionStatus?>.Default.Equals( ExecutionStatus, other.ExecutionStatus )
         && EqualityComparer<System.DateTimeOffset>.Default.Equals( InstallDate, other.InstallDate )
         && EqualityComparer<IPrice?>.Default.Equals( Price, other.Price )
         && EqualityComparer<ApplicationStatus?>.Default.Equals( Status, other.Status )
         && EqualityComparer<SuspendedReason?>.Default.Equals( SuspendedReason, other.SuspendedReason )
         && EqualityComparer<System.DateTimeOffset?>.Default.Equals( UninstallDate, other.UninstallDate )
         && EqualityComparer<string?>.Default.Equals( Version, other.Version )
         && EqualityComparer<System.Guid>.Default.Equals( VersionId, other.VersionId )
         && EqualityComparer<IApplicationConfiguration?>.Default.Equals( Configuration, other.Configuration );

   /// <summary>
   ///     Clone operator.
   /// </summary>
   /// <param name="original"> The instance to clone.</param>
   private HesApplicationInstallationController( HesApplicationInstallationController original )
      : base( original )
   {
      // Record cloning for with-expressions uses this copy constructor. Each member is assigned
      // from the original, so ActiveControlStatus, Price and Configuration point to the same
      // objects as in the original.
      ActivationDate = original.ActivationDate;
      ActiveControlStatus = original.ActiveControlStatus;
      ApplicationId = original.ApplicationId;
      ApplicationName = original.ApplicationName;
      DeviceId = original.DeviceId;
      ExecutionStatus = original.ExecutionStatus;
      InstallDate = original.InstallDate;
      Price = original.Price;
      Status = original.Status;
      SuspendedReason = original.SuspendedReason;
      UninstallDate = original.UninstallDate;
      Version = original.Version;
      VersionId = original.VersionId;
      Configuration = original.Configuration;
   }
   #endregion

   #region Controller
   /// <summary>
   ///     Handles messages sent to <see cref="IHesApplication"/>.
   /// </summary>
   /// <param name="message"> The message.</param>
   /// <param name="cancellationToken"> The cancellation token.</param>
   /// <returns> A <see cref="ResponseMessage"/> containing the result.</returns>
   public async ValueTask<HesApplicationResponseMessage> OnSendRequestAsync( HesApplicationRequestMessage message, CancellationToken cancellationToken )
   {
      // Resolves IRequestForwarder from the context on each call and passes the message on through
      // NextAsync. Any exception is turned into a ForException response instead of being thrown.
      IDependencyTelemetry operation = Telemetry.Telemetry.TrackOperation<HesApplicationInstallationController>();
      try
      {
         return await
            TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<HesApplicationRequestMessage, HesApplicationResponseMessage>( message, cancellationToken: cancellationToken );
      }
      catch ( System.Exception? e )
      {
         operation.TrackException( e );
         // RequestException.FromException converts the caught exception, so the error response
         // always carries a RequestException.
         return HesApplicationResponseMessage.ForException( message, RequestException.FromException( e ) );
      }
      finally
      {
         operation?.Dispose();
      }
   }

   /// <summary>
   ///     Handles messages sent to <see cref="IHesApplication"/>.
   /// </summary>
   /// <param name="message"> The message.</param>
   /// <param name="cancellationToken"> The cancellation token.</param>
   /// <returns> A <see cref="BooleanResponseMessage"/> result from the controller/grain.</returns>
   public async ValueTask<BooleanResponseMessage> OnSendRequestBooleanResponseAsync( HesApplicationRequestMessage message, CancellationToken cancellationToken )
   {
      // Forwards in the same way but expects a BooleanResponseMessage; CleanControlDataAsync and
      // UpdateControlEarningsAsync use this handler.
      IDependencyTelemetry operation = Telemetry.Telemetry.TrackOperation<HesApplicationInstallationController>();
      try
      {
         return await
            TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<HesApplicationRequestMessage, BooleanResponseMessage>( message, cancellationToken: cancellationToken );
      }
      catch ( System.Exception? e )
      {
         operation.TrackException( e );
         return BooleanResponseMessage.ForException( message, RequestException.FromException( e ) );
      }
      finally
      {
         operation?.Dispose();
      }
   }


   /// <summary>
   ///     Handles grain reset request messages.
   /// </summary>
   /// <param name="message"> The message.</param>
   /// <param name="cancellationToken"> The cancellation token.</param>
   /// <returns> A boolean indicating if the grain was reset properly.</returns>
   public async ValueTask<BooleanResponseMessage> OnSendGrainResetAsync( HesApplicationInstallationResetRequestMessage message, CancellationToken cancellationToken )
   {
      // Reset variant: it forwards HesApplicationInstallationResetRequestMessage and answers with
      // a boolean, or with an error response on failure.
      IDependencyTelemetry operation = Telemetry.Telemetry.TrackOperation<HesApplicationInstallationController>();
      try
      {
         return await
            TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                             .NextAsync<HesApplicationInstallationResetRequestMessage, BooleanResponseMessage>( message, cancellationToken: cancellationToken );
      }
      catch ( System.Exception? e )
      {
         operation.TrackException( e );
         return BooleanResponseMessage.ForException( message, RequestException.FromException( e ) );
      }
      finally
      {
         operation?.Dispose();
      }
   }

   /// <summary>
   /// Set-owner variant of the same forwarding pattern; on failure it returns a
   /// BooleanResponseMessage built from the exception.
   /// </summary>
   public async ValueTask<BooleanResponseMessage> OnSendSetOwnerAsync( HesApplicationInstallationSetOwnerRequestMessage message, CancellationToken cancellationToken )
   {
      IDependencyTelemetry operation = Telemetry.Telemetry.TrackOperation<HesApplicationInstallationController>();
      try
      {
         return await
            TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                             .NextAsync<HesApplicationInstallationSetOwnerRequestMessage, BooleanResponseMessage>( message, cancellationToken: cancellationToken );
      }
      catch ( System.Exception? e )
      {
         operation.TrackException( e );
         return BooleanResponseMessage.ForException( message, RequestException.FromException( e ) );
      }
      finally
      {
         operation?.Dispose();
      }
   }

   /// <summary>
   /// Soft-delete variant used by RemoveInstallationAsync; it forwards the payload-free message and
   /// returns the boolean answer.
   /// </summary>
   public async ValueTask<BooleanResponseMessage> OnRemoveInstallationRequestAsync( SoftDeleteGrainRequestMessage message, CancellationToken cancellationToken )
   {
      IDependencyTelemetry operation = Telemetry.Telemetry.TrackOperation<HesApplicationInstallationController>();
      try
      {
         return await
            TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                             .NextAsync<SoftDeleteGrainRequestMessage, BooleanResponseMessage>( message, cancellationToken: cancellationToken );
      }
      catch ( System.Exception? e )
      {
         operation.TrackException( e );
         return BooleanResponseMessage.ForException( message, RequestException.FromException( e ) );
      }
      finally
      {
         operation?.Dispose();
      }
   }


   /// <summary>
   ///     Handles get control summary request messages sent to an <see cref="IHesApplicationInstallation"/>.
   /// </summary>
   /// <param name="message"> The message.</param>
   /// <param name="cancellationToken"> The cancellation token.</param>
   /// <returns> A <see cref="HesApplicationResponseMessage"/> result from the controller/grain.</returns>
   public async ValueTask<HesApplicationResponseMessage> OnGetControlSummaryRequestAsync( HesApplicationRequestMessage message, CancellationToken cancellationToken )
   {
      IDependencyTelemetry operation = Telemetry.Telemetry.TrackOperation<HesApplicationInstallationController>();
      try
      {
         // The cast expects a get-summary request. Any other request type throws, and the catch
         // turns that into an error response.
         HesApplicationGetControlSummaryRequest request = (HesApplicationGetControlSummaryRequest)message.Request;
         // ControlId passes through Guard.Verify.IsNotNull before it is used as a query parameter.
         string controlId = Guard.Verify.IsNotNull( request.ControlId );

         HesApplicationGetControlSummaryResponse responseCommand;

         // Values reach the query only as parameters: @relationship holds the ControlSummary
         // discriminator and @controlId the requested id.
         List<QuerySpecParameter> parameters =
         [
            new( "@relationship", GraphTypeExtensions.DiscriminatorForType<ControlSummary>() ),
            new( "@controlId", controlId )
         ];

         // Selects vertices whose r field equals the ControlSummary discriminator and whose
         // control object exists and has the requested id.
         StringBuilder builder =
            new( "SELECT value c FROM c where c.r = @relationship and IS_DEFINED(c.control) and c.control.id = @controlId" );

         // The static local allocator builds a ControlSummary from each returned JSON element and
         // captures nothing from the method.
         static ControlSummary AllocateControlSummary( System.Text.Json.JsonElement jsonElement )
            => new( jsonElement );

         // Queries the Vertices container with this installation's Id as a string, a page size of
         // 10 and no continuation token, so only the first page is read.
         PagedResult<ControlSummary> results = await TorrinixGraphClient.TorrinixGraph
                                               .ExecutePagedQueryAsync( GraphContainer.Vertices,
                                                                        query: new QuerySpec( builder.ToString(), parameters ),
                                                                        Id.ToString(),
                                                                        pageSize: 10,
                                                                        allocate: AllocateControlSummary,
                                                                        continuationToken: null,
                                                                        cancellationToken );

         // Results?. allows a null result list. The Control of the first summary, or null when
         // nothing matched, goes into the response with the installation id from the request.
         responseCommand =
            new HesApplicationGetControlSummaryResponse( message.Request.InstallationId, results.Results?.Select( s => s.Control ).FirstOrDefault() );

         return new HesApplicationResponseMessage( message, responseCommand );
      }
      catch ( System.Exception? e )
      {
         operation.TrackException( e );
         return HesApplicationResponseMessage.ForException( message, RequestException.FromException( e ) );
      }
      finally
      {
         operation?.Dispose();
      }
   }


   /// <summary>
   ///     Handles control summary filter request messages sent to an <see cref="IHesApplicationInstallation"/>.
   /// </summary>
   /// <param name="message"> The message.</param>
   /// <param name="cancellationToken"> The cancellation token.</param>
   /// <returns> A <see cref="HesApplicationResponseMessage"/> result from the controller/grain.</returns>
   public async ValueTask<HesApplicationResponseMessage> OnGetControlSummaryFilterRequestAsync( HesApplicationRequestMessage message, CancellationToken cancellationToken )
   {
      IDependencyTelemetry operation = Telemetry.Telemetry.TrackOperation<HesApplicationInstallationController>();
      try
      {
         // The cast throws for any other request type; request?. below then only covers a null
         // request.
         HesApplicationListControlSummaryRequest? request = (HesApplicationListControlSummaryRequest)message.Request;
         // The filter must be present, because its dates, page size and continuation token drive
         // the whole query.
         IControlsSummaryFilter filter = Guard.Verify.IsNotNull( request?.SummaryFilter );

         HesApplicationListControlSummaryResponse responseCommand;

         List<QuerySpecParameter> parameters =
         [
            new( "@relationship", GraphTypeExtensions.DiscriminatorForType<ControlSummary>() ),
         ];

         StringBuilder builder =
            new( "SELECT value c FROM c where c.r = @relationship" );

         // Only summaries whose control interval has a start value are considered.
         builder.Append( " AND IS_DEFINED(c.control.interval[\"start\"])" );
        
         // Each date is converted to Unix seconds and sent as a string, which StringToNumber turns
         // back into a number inside the query. For example, a FromDate whose ToUnixTimeSeconds is
         // 3600 is sent as "3600" and matches starts of 3600 or later.
         builder.Append( " AND c.control.interval[\"start\"] >= StringToNumber(@fromDate)" );
         parameters.Add( new QuerySpecParameter( "@fromDate", filter.FromDate.ToUnixTimeSeconds().ToString() ) );

         // The upper bound is inclusive in the same way, so a start equal to ToDate's Unix seconds
         // is included.
         builder.Append( " AND c.control.interval[\"start\"] <= StringToNumber(@toDate)" );
         parameters.Add( new QuerySpecParameter( "@toDate", filter.ToDate.ToUnixTimeSeconds().ToString() ) );

         static ControlSummary AllocateControlSummary( System.Text.Json.JsonElement jsonElement )
            => new( jsonElement );

         // The page size and continuation token come from the filter, so a caller moves to the
         // next page by passing back the ContinuationToken from the previous PagedResult.
         PagedResult<ControlSummary> results = await TorrinixGraphClient.TorrinixGraph
                                               .ExecutePagedQueryAsync( GraphContainer.Vertices,
                                                                        query: new QuerySpec( builder.ToString(), parameters ),
                                                                        Id.ToString(),
                                                                        pageSize: filter.PageSize,
                                                                        allocate: AllocateControlSummary,
                                                                        continuationToken: filter.ContinuationToken,
                                                                        cancellationToken );

         // Returns the continuation token from the query and the Control of each summary, in the
         // order the page returned them.
         responseCommand = new HesApplicationListControlSummaryResponse(
            message.Request.InstallationId,
            results.ContinuationToken,
            results.Results.Select( s => s.Control ) );

         return new HesApplicationResponseMessage( message, responseCommand );
      }
      catch ( System.Exception? e )
      {
         operation.TrackException( e );
         // Unlike the other handlers in this region, this one rethrows after recording the
         // exception instead of returning a ForException response.
         throw;
      }
      finally
      {
         operation?.Dispose();
      }
   }

   /// <summary>
   /// Private forwarding handler for enrollment changes. SetEnrollmentStateAsync passes it as a
   /// delegate from within this record.
   /// </summary>
   private async ValueTask<HesApplicationInstallationResponseMessage> OnSetEnrollmentStateAsync( HesApplicationSetEnrollmentStateRequestMessage message, CancellationToken cancellationToken )
   {
      IDependencyTelemetry operation = Telemetry.Telemetry.TrackOperation<HesApplicationInstallationController>();
      try
      {
         return await
            TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
                             .NextAsync<HesApplicationSetEnrollmentStateRequestMessage, HesApplicationInstallationResponseMessage>( message, cancellationToken: cancellationToken );
      }
      catch ( System.Exception? e )
      {
         operation.TrackException( e );
         return HesApplicationInstallationResponseMessage.ForException( message, RequestException.FromException( e ) );
      }
      finally
      {
         operation?.Dispose();
      }
   }
   /// <summary>
   ///     Binds the node and it's decendents.
   /// </summary>
   /// <param name="torrinixGraphClient">The graph context to bind the node to.</param>
   /// <param name="cancellationToken">The cancellation token.</param>
   /// <returns>For reference types returns itself otherwise for value types returns a copy.</returns>
   protected internal override async Task<Vertex> BindAsync( TorrinixGraphClient torrinixGraphClient, CancellationToken cancellationToken )
   {
      // The base performs the binding; ConfigureAwait(false) lets the rest continue on any thread,
      // and the method returns this same instance.
      await base.BindAsync( torrinixGraphClient, cancellationToken )
                .ConfigureAwait( false );

      return this;
   }
   /// <summary>
   ///     Handler for vertex request (i.e. <see cref="RequestMessage"/>, <see cref="PublishMessage"/>).
   /// </summary>
   /// <param name="requestMessage"> The message.</param>
   /// <param name="cancellationToken"> The cancellation token.</param>
   /// <returns> The result.</returns>
   public override async ValueTask<ResponseMessage> OnRequestAsync( RequestMessage requestMessage, CancellationToken cancellationToken )
      => await base.OnRequestAsync( requestMessage, cancellationToken );
   #endregion
}
