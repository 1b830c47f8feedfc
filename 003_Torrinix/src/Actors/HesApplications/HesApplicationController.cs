using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.HesApplications.Edges;
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Actors.HesApplications.Responses;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Telemetry;
using Torrinix.Text.Json;
using System.Collections;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// This <see cref="HesApplication"/> aggregate, a boundary for HES applications wrapping all resources
/// that require to participate in transactions under the hood.
/// </summary>
public sealed record HesApplicationController : VirtualActorController, IHesApplication
{
  /// <inheritdoc/>
  [JsonPropertyName("pk")]
  [XmlElement("pk")]
  public override string Type => "Actors/HesApplications/HesApplication";
  /// <inheritdoc/>
  [JsonPropertyName("appCompensation")]
  [XmlElement("appCompensation")]
  public IHesAppCompensation? AppCompensation { get; init; }
  /// <inheritdoc/>
  [JsonPropertyName("appType")]
  [XmlElement("appType")]
  public HesApplicationType? AppType { get; init; }
  /// <inheritdoc/>
  [JsonPropertyName("category")]
  [XmlElement("category")]
  public Categories? Category { get; init; }
  /// <inheritdoc/>
  [JsonPropertyName("context")]
  [XmlElement("context")]
  public HesApplicationExecutionContexts? ExecutionContext { get; init; }
  /// <inheritdoc/>
  [JsonPropertyName("developerId")]
  [XmlElement("developerId")]
  public Guid? DeveloperId { get; init; }
  /// <inheritdoc/>
  [JsonPropertyName("images")]
  [XmlElement("images")]
  public IReadOnlyList<string>? Images { get; init; }
  /// <inheritdoc/>
  [JsonPropertyName("localizedDesc")]
  [XmlElement("localizedDesc")]
  public ICultureInformation? LocalizedDescription { get; init; }
  /// <inheritdoc/>
  [JsonPropertyName("permissions")]
  [XmlElement("permissions")]
  public IHesApplicationPermissions? Permissions { get; init; }
  /// <inheritdoc/>
  [JsonPropertyName("redirectUri")]
  [XmlElement("redirectUri")]
  public string? RedirectUri { get; init; }
  /// <inheritdoc/>
  [JsonPropertyName("timg")]
  [XmlElement("timg")]
  public string? ThumbnailImage { get; init; }

  /// <summary>
  /// Constructs a new <see cref="HesApplicationController"/> from the specified JSON element.
  /// </summary>
  /// <param name="json">The JSON element.</param>
  internal HesApplicationController(JsonElement json) : base(json)
  {
    // Each property is read with a Try accessor, so a missing key leaves that property unset
    // rather than failing construction.
    AppCompensation = HesAppCompensationJsonSerializer.TryGetHesAppCompensation(json, "appCompensation");
    AppType = HesApplicationTypeJsonSerializer.TryGetHesApplicationType(json, "appType");
    Category = CategoriesJsonSerializer.TryGetCategories(json, "category");
    DeveloperId = json.TryGetGuid("developerId");
    ExecutionContext = HesApplicationExecutionContextsJsonSerializer.TryGetHesApplicationExecutionContexts(json, "context");
    Images = (IReadOnlyList<string>)json.TryGetStringArray("images");
    LocalizedDescription = CultureInformationJsonSerializer.TryGetCultureInformation(json, "localizedDesc");
    Permissions = HesApplicationPermissionsJsonSerializer.TryGetHesApplicationPermissions(json, "permissions");
    RedirectUri = json.TryGetString("redirectUri");
    ThumbnailImage = json.TryGetString("timg");
  }

  /// <inheritdoc/>
  public override void ToJson(Utf8JsonWriter writer)
  {
    // The base fields are written first, and this record's fields follow in the same JSON object.
    base.ToJson(writer);
    writer.SafeWriteObject<IHesAppCompensation>("appCompensation", AppCompensation);
    writer.SafeWriteStringEnum<HesApplicationType>("appType", AppType);
    writer.SafeWriteStringEnum<Categories>("category", Category);
    writer.SafeWriteStringEnum<HesApplicationExecutionContexts>("context", ExecutionContext);
    writer.SafeWriteGuid("developerId", DeveloperId);
    writer.SafeWriteStringArray("images", Images);
    writer.SafeWriteObject<ICultureInformation>("localizedDesc", LocalizedDescription);
    writer.SafeWriteObject<IHesApplicationPermissions>("permissions", Permissions);
    writer.SafeWriteString("redirectUri", RedirectUri);
    writer.SafeWriteString("timg", ThumbnailImage);
  }

  /// <inheritdoc/>
  protected internal override async Task<Vertex> BindAsync(TorrinixGraphClient torrinixGraphClient,
                                                           CancellationToken cancellationToken)
  {
    await base.BindAsync(torrinixGraphClient, cancellationToken).ConfigureAwait(false);

    return this;
  }

  /// <summary>
  /// Provides the common virtual-actor request handler.
  /// </summary>
  /// <param name="requestMessage">The request that needs to be handled.</param>
  /// <param name="cancellationToken">The cancellation token.</param>
  /// <returns>The respective response object.</returns>
  public override async ValueTask<ResponseMessage> OnRequestAsync(RequestMessage requestMessage,
                                                                  CancellationToken cancellationToken)
  {
    return await base.OnRequestAsync(requestMessage, cancellationToken);
  }

  /// <summary>
  /// Updates the specified <see cref="HesApplication"/> configuration object.
  /// </summary>
  /// <param name="message">The request message.</param>
  /// <param name="cancellationToken">The cancellation token in-case the operation is cancelled.</param>
  /// <returns>The result of the opertion.</returns>
  async ValueTask<BooleanResponseMessage> OnRemoveHesApplicationAsync(RemoveHesApplicationRequestMessage message,
                                                                      CancellationToken cancellationToken)
  {
    using var operation = Telemetry.Telemetry.TrackOperation<HesApplicationController>();

    try
    {
      // The request carries the app record already marked IsRemoved, so removal is a plain vertex
      // update.
      var updated = await TorrinixGraphClient.VertexContainer.UpdateAsync((Vertex)message.Request.HesApplication,
                                                                         cancellationToken);

      return new BooleanResponseMessage(message, updated);
    }
    catch (Exception ex)
    {
      operation.TrackException(ex);

      return BooleanResponseMessage.ForException(message, RequestException.FromException(ex));
    }
  }

  /// <summary>
  /// Updates the specified <see cref="HesApplication"/> configuration object.
  /// </summary>
  /// <param name="message">The request message.</param>
  /// <param name="cancellationToken">The cancellation token in-case the operation is cancelled.</param>
  /// <returns>The result of the opertion.</returns>
  async ValueTask<BooleanResponseMessage> OnUpdateHesApplicationAsync(UpdateHesApplicationRequestMessage message,
                                                                      CancellationToken cancellationToken)
  {
    using var operation = Telemetry.Telemetry.TrackOperation<HesApplicationController>();

    try
    {
      var updateAppResult = await TorrinixGraphClient.VertexContainer.UpdateAsync(
        (Vertex)message.Request.HesApplication, cancellationToken);

      // Name here is the controller's stored state, so a rename is detected against what was there
      // before this update. Propagation runs only after the app record is written. If it throws,
      // the caller gets an exception response even though the app record is already updated.
      if (Name != message.Request.HesApplication.Name)
        await UpdateApplicationNameAsync(message.Request.HesApplication.Name, cancellationToken);

      return new BooleanResponseMessage(message, updateAppResult);
    }
    catch (Exception ex)
    {
      operation.TrackException(ex);

      return BooleanResponseMessage.ForException(message, RequestException.FromException(ex));
    }
  }

  async Task UpdateApplicationNameAsync(string applicationName, CancellationToken cancellationToken)
  {
    // (1) propagate the name change to all the aggregate versions

    var versions = await TorrinixGraphClient.HesApplications[Id].Versions
      .Request().GetAsync(cancellationToken).ConfigureAwait(false);

    var installations = await TorrinixGraphClient.HesApplications[Id].Installations
      .Request().GetAsync(cancellationToken).ConfigureAwait(false);

    // Versions are rewritten first, then installs. The updates within each group run concurrently.
    await Task.WhenAll(versions.Select(async version =>
    {
      // Both Name and ApplicationName carry the app name, so both are set to keep them in step.
      var updatedVersion = version with { Name = applicationName, ApplicationName = applicationName };

      await TorrinixGraphClient.VertexContainer.UpdateAsync(updatedVersion, cancellationToken).ConfigureAwait(false);
    }));

    await Task.WhenAll(installations.Select(async installation =>
    {
      var updatedInstallation = installation with { Name = applicationName, ApplicationName = applicationName };

      await TorrinixGraphClient.VertexContainer.UpdateAsync(updatedInstallation, cancellationToken).ConfigureAwait(false);
    }));
  }

  /// <summary>
  /// Adds the specified <see cref="HesApplicationVersion"/> to the HES application.
  /// </summary>
  /// <param name="message">The request message.</param>
  /// <param name="cancellationToken">The cancellation token in-case the operation is cancelled.</param>
  /// <returns>The result of the opertion.</returns>
  async ValueTask<AddHesApplicationVersionResponseMessage> OnAddHesApplicationVersionAsync(AddHesApplicationVersionRequestMessage message,
                                                                                           CancellationToken cancellationToken)
  {
    using var operation = Telemetry.Telemetry.TrackOperation<HesApplicationController>();

    try
    {
      var vertex = await TorrinixGraphClient.VertexContainer
        .CreateAsync<HesApplicationVersion>((HesApplicationVersion)message.Request.HesApplicationVersion, cancellationToken);

      // This is the edge from the new version vertex to this app, typed with the version
      // discriminator.
      var edge = new Edges.HesApplicationVersion(Guid.NewGuid(), GraphTypeExtensions.DiscriminatorForType<HesApplicationVersion>(),
        vertex.Id, Id);

      // The reverse edge reuses the forward edge's id and takes the app Type as its discriminator.
      // Both edges are added in one call.
      var edgeToApp = new Edges.HesApplication(edge.Id, Type, vertex.Id, Id);

      await TorrinixGraphClient.Edges.AddAsync(edge, edgeToApp, cancellationToken).ConfigureAwait(false);

      return new AddHesApplicationVersionResponseMessage(message, vertex);
    }
    catch (Exception ex)
    {
      operation.TrackException(ex);

      return AddHesApplicationVersionResponseMessage.ForException(message, RequestException.FromException(ex));
    }
  }

  /// <summary>
  /// Returns a value indicating whether this <see cref="HesApplicationController"/> is equal to the
  /// <paramref name="other"/> object.
  /// </summary>
  /// <param name="other">The other <see cref="HesApplication"/> object.</param>
  public bool Equals(HesApplication? other)
  {
    // Fields are compared as structural tuples. The literal 0 is the same on both sides, so it
    // never affects the result. Images is compared by sequence so that two separate lists with
    // equal items still match.
    return other is not null
           && base.Equals((VirtualActor)other)
           && ((IStructuralEquatable)(Type, AppCompensation, AppType, Category, ExecutionContext, DeveloperId, LocalizedDescription))
             .Equals((other.Type, other.AppCompensation, other.AppType, other.Category, other.ExecutionContext,
                      other.DeveloperId, other.LocalizedDescription), StructuralComparisons.StructuralEqualityComparer)
           && ((IStructuralEquatable)(0, Permissions, RedirectUri, ThumbnailImage))
             .Equals((0, other.Permissions, other.RedirectUri, other.ThumbnailImage), StructuralComparisons.StructuralEqualityComparer)
           && Images.AreSequenceEqual(other.Images);
  }

  /// <summary>
  /// Returns the computed hash-code for this instance.
  /// </summary>
  public override int GetHashCode() =>
    base.GetHashCode() * 16777619
    + ((IStructuralEquatable)(Type, AppCompensation, AppType, Category, ExecutionContext, DeveloperId, LocalizedDescription))
      .GetHashCode(StructuralComparisons.StructuralEqualityComparer)
    + ((IStructuralEquatable)(0, Permissions, RedirectUri, ThumbnailImage))
      .GetHashCode(StructuralComparisons.StructuralEqualityComparer)
    + Images.GetSequentalHashCode();

  /// <summary>
  /// Represents a fluent API that allows the HES applications collection to be accessed via requests.
  /// </summary>
  public class CollectionRequestBuilder : VertexCollectionRequestBuilder
  {
    /// <summary>
    /// The versions builder is created on first access and reused afterwards.
    /// </summary>
    HesApplicationVersionController.CollectionRequestBuilder? versions;

    /// <inheritdoc />
    internal CollectionRequestBuilder(TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient)
    {
    }

    /// <summary>
    /// Returns the versions requests fluent API.
    /// </summary>
    public HesApplicationVersionController.CollectionRequestBuilder Versions =>
      versions ??= new HesApplicationVersionController.CollectionRequestBuilder(TorrinixGraphClient);

    /// <summary>
    /// Returns the request builder of the HES application with the specified identifier.
    /// </summary>
    /// <param name="id">The application identifier.</param>
    public RequestBuilder this[Guid id] => new(id, TorrinixGraphClient);

    /// <summary>
    /// Constructs and returns a new collection request object instance.
    /// </summary>
    /// <returns>The collection request.</returns>
    public CollectionRequest<HesApplication> Request() =>
      new(TorrinixGraphClient, HesApplicationJsonSerializer.GetHesApplication);

    /// <summary>
    /// Represents a collection request for HES applications.
    /// </summary>
    public sealed record CollectionRequest<T> : VertexCollectionRequest<T, CollectionRequest<T>>
      where T : Vertex, IHesApplication
    {
      internal CollectionRequest(TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
        : base(torrinixGraphClient, allocator, null)
      {
      }
    }
  }

  /// <summary>
  /// Represents a fluent API that allows the HES application requests to be built in a fluent manner.
  /// </summary>
  public sealed record RequestBuilder : VertexRequestBuilder
  {
    /// <summary>
    /// Both builders are created lazily and cached for this request builder.
    /// </summary>
    HesApplicationVersionCollectionRequestBuilder? versions;
    HesApplicationInstallationCollectionRequestBuilder? installations;

    /// <summary>
    /// Returns the versions requests fluent API.
    /// </summary>
    public HesApplicationVersionCollectionRequestBuilder Versions =>
      versions ??= new HesApplicationVersionCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

    /// <summary>
    /// Returns the installations requests fluent API.
    /// </summary>
    public HesApplicationInstallationCollectionRequestBuilder Installations =>
      installations ??= new HesApplicationInstallationCollectionRequestBuilder(ControllerId, TorrinixGraphClient);

    /// <inheritdoc />
    internal RequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient)
    {
    }

    /// <summary>
    /// Constructs and returns a new request object.
    /// </summary>
    /// <returns>A new request object instance.</returns>
    public HesApplicationRequest<HesApplication> Request() =>
      new(ControllerId, TorrinixGraphClient, HesApplicationJsonSerializer.GetHesApplication);

    /// <summary>
    /// Constructs and returns a new request object.
    /// </summary>
    /// <returns>A new request object instance.</returns>
    internal HesApplicationRequest<HesApplicationController> Controller() =>
      new(ControllerId, TorrinixGraphClient, HesApplicationJsonSerializer.GetHesApplicationController);

    /// <inheritdoc/>
    public sealed record HesApplicationRequest<T> : VirtualActorController.RequestBuilder.EntityRequest<T>
      where T : Vertex, IHesApplication
    {
      /// <inheritdoc />
      internal HesApplicationRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
        : base(id, torrinixGraphClient, allocator)
      {
      }

      /// <summary>
      /// Updates the <see cref="HesApplication"/> using the specified object.
      /// </summary>
      /// <param name="hesApplication">The updated application object.</param>
      /// <param name="cancellationToken">The cancellation token.</param>
      /// <returns>A value indicating whether the application was updated.</returns>
      public async Task<bool> UpdateAsync(IHesApplication hesApplication,
                                          CancellationToken cancellationToken = default)
      {
        using var operation = Telemetry.Telemetry.TrackOperation<HesApplicationController>();

        try
        {
          // make sure the redirect uri is always encoded properly

          var encodedRedirectUri = System.Net.WebUtility
            .UrlEncode(System.Net.WebUtility.UrlDecode(string.IsNullOrEmpty(hesApplication.RedirectUri?.Trim())
              ? string.Empty : hesApplication.RedirectUri));

          var updatedHesApp = ((HesApplication)hesApplication) with { RedirectUri = encodedRedirectUri };

          await using var controller = await Torrinix.Graph.CollectionRequest
            .SafeGetControllerAsync<HesApplicationController>(GetControllerAsync).ConfigureAwait(false);

          var request = new UpdateHesApplicationRequestMessage(controller.Context.ConnectedResponse, controller.Id,
            new AddHesApplicationRequest(updatedHesApp));

          var response = await controller
            .HandleRequestAsync<UpdateHesApplicationRequestMessage, BooleanResponseMessage>(request,
              controller.OnUpdateHesApplicationAsync, BooleanResponseMessage.ForException, cancellationToken)
            .ConfigureAwait(false);

          response.EnsureSuccess<BooleanResponseMessage>();

          return response.Result;
        }
        catch (Exception ex)
        {
          operation.TrackException(ex);

          throw;
        }
      }

      /// <summary>
      /// Marks the Hes application and all the related vertices for removal from graph.
      /// </summary>
      /// <param name="cancellationToken">The cancellation token.</param>
      /// <returns>A value indicating whether the application was marked as removed.</returns>
      public async Task<bool> RemoveAsync(CancellationToken cancellationToken = default)
      {
        using var operation = Telemetry.Telemetry.TrackOperation<HesApplicationController>();

        try
        {
          // This check runs before the controller is acquired, so a removal blocked by live
          // installs never reaches the actor. On the same pass it also deletes pending installs
          // and versions, before the app itself is flagged. Those deletions stay in place even if
          // the steps below fail.
          await EnsureNoInstallationsBeforeRemovalAsync(cancellationToken).ConfigureAwait(false);

          await using var controller = await Torrinix.Graph.CollectionRequest
            .SafeGetControllerAsync<HesApplicationController>(GetControllerAsync).ConfigureAwait(false);

          var hesApplication = await TorrinixGraphClient.HesApplications[Id].Request()
            .GetAsync(cancellationToken).ConfigureAwait(false);

          // Removal is a soft delete. The app record is rewritten with IsRemoved set rather than
          // deleted from the graph.
          var updated = hesApplication with { IsRemoved = true };

          var request = new RemoveHesApplicationRequestMessage(controller.Context.ConnectedResponse, controller.Id,
            new RemoveHesApplicationRequest(updated));

          var response = await controller
            .HandleRequestAsync<RemoveHesApplicationRequestMessage, BooleanResponseMessage>(request,
              controller.OnRemoveHesApplicationAsync, BooleanResponseMessage.ForException, cancellationToken)
            .ConfigureAwait(false);

          response.EnsureSuccess<BooleanResponseMessage>();

          return response.Result;
        }
        catch (Exception ex)
        {
          operation.TrackException(ex);

          throw;
        }
      }

      async Task EnsureNoInstallationsBeforeRemovalAsync(CancellationToken cancellationToken)
      {
        var versions = await TorrinixGraphClient.HesApplications[Id].Versions.Request()
          .GetAsync(cancellationToken).ConfigureAwait(false);

        foreach (var version in versions)
        {
          // Only Installed and Installing installs block removal. PendingInstall ones are cleared
          // further down instead.
          var installations = await TorrinixGraphClient.HesApplications.Versions[version.Id].Installations.Request()
            .Where(x => x.Status == ApplicationStatus.Installed || x.Status == ApplicationStatus.Installing)
            .GetAsync(cancellationToken).ConfigureAwait(false);

          // This throws for the first version that still has live installs. The count in the
          // message covers that version alone, not the whole app.
          Guard.Throw.InvalidOperationException(
            !installations.IsEmpty,
            string.Format(Resources.Strings.InvalidOperationException_CannotRemoveAppWithInstallationExists,
              Id, installations.Count)
          );
        }

        // remove apps versions in order from latest to oldest

        var versionsOrdered = versions.OrderByDescending(x => x.ReleaseDate).ToList();

        // Pending installs are removed before any version is removed. The per-version tasks start
        // in descending release-date order but run concurrently. Within one version, installs are
        // removed one at a time.
        await Task.WhenAll(versionsOrdered.Select(async version =>
        {
          var installations = await TorrinixGraphClient.HesApplications.Versions[version.Id].Installations.Request()
            .Where(x => x.Status == ApplicationStatus.PendingInstall)
            .GetAsync(cancellationToken).ConfigureAwait(false);

          foreach (var installation in installations)
          {
            await TorrinixGraphClient.HesApplicatiosInstallations[installation.Id].Request()
              .RemoveInstallationAsync(cancellationToken).ConfigureAwait(false);
          }
        }));

        // Version removals are started together, in the same descending release-date order, and
        // all must finish before the app is flagged.
        await Task.WhenAll(versionsOrdered.Select(async version =>
        {
          await TorrinixGraphClient.HesApplications.Versions[version.Id].Request()
            .RemoveAsync(cancellationToken).ConfigureAwait(false);
        }));
      }

      /// <summary>
      /// This is the factory handed to SafeGetControllerAsync so the controller for this app id is
      /// resolved there.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      Task<HesApplicationController> GetControllerAsync() =>
        TorrinixGraphClient.HesApplications[Id].Controller().GetAsync();
    }
  }

  /// <summary>
  /// Represents a fluent API that allows the HES application versions to be accessed via requests.
  /// </summary>
  public sealed class HesApplicationVersionCollectionRequestBuilder
  {
    readonly TorrinixGraphClient torrinixGraphClient;
    readonly Guid controllerId;

    internal HesApplicationVersionCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
    {
      this.controllerId = controllerId;
      this.torrinixGraphClient = torrinixGraphClient;
    }

    /// <summary>
    /// Constructs and returns a new collection request object instance.
    /// </summary>
    /// <returns>The collection request.</returns>
    public CollectionRequest<HesApplicationVersion> Request() =>
      new(controllerId, torrinixGraphClient, HesApplicationVersionJsonSerializer.GetHesApplicationVersion);

    /// <summary>
    /// Constructs and returns a new collection request object instance.
    /// </summary>
    /// <returns>The collection request.</returns>
    internal CollectionRequest<HesApplicationVersionController> Controller() =>
      new(controllerId, torrinixGraphClient, HesApplicationVersionJsonSerializer.GetHesApplicationVersionController);

    /// <summary>
    /// Represents a collection request for a HES application version edge.
    /// </summary>
    public record CollectionRequest<T> : EdgeCollectionRequest<Edges.HesApplicationVersion, T, CollectionRequest<T>>
      where T : Vertex, IHesApplicationVersion
    {
      public async Task<IHesApplicationVersion> AddAsync(IHesApplicationVersionDefinition hesAppVersionDefinition,
                                                         CancellationToken cancellationToken = default)
      {
        using var operation = Telemetry.Telemetry.TrackOperation<HesApplicationController>();

        try
        {
          // The duplicate check runs before the latest-flag demotion, so a rejected version never
          // clears the flag on existing versions. The demotion itself is written before the new
          // version is created.
          await EnsureNoDuplicateAsync(hesAppVersionDefinition, cancellationToken);

          await EnsureIsLatestAsync(hesAppVersionDefinition, cancellationToken);

          await using var controller = await Torrinix.Graph.CollectionRequest
            .SafeGetControllerAsync<HesApplicationController>(GetControllerAsync).ConfigureAwait(false);

          // A fresh id is generated for every version. ApplicationName also fills Name,
          // VersionNumber fills two slots, and the owning account comes from the client context
          // rather than the definition.
          HesApplicationVersion hesApplicationVersion = new(hesAppVersionDefinition.ApplicationId, hesAppVersionDefinition.ApplicationName,
            Guid.NewGuid(), hesAppVersionDefinition.ApplicationName, TorrinixGraphClient.TorrinixContext.AccountId,
            hesAppVersionDefinition.VersionNumber, hesAppVersionDefinition.VersionNumber, hesAppVersionDefinition.DeviceModels,
            hesAppVersionDefinition.ExeLink, hesAppVersionDefinition.FirmwareDependencies,
            hesAppVersionDefinition.HardwareDependencies, default, hesAppVersionDefinition.IsLatest, default(bool?),
            hesAppVersionDefinition.Price, hesAppVersionDefinition.ReleaseDate, default, default,
            hesAppVersionDefinition.Requirements, default, hesAppVersionDefinition.Trial, hesAppVersionDefinition.VersionStatus);

          var request = new AddHesApplicationVersionRequestMessage(controller.Context.ConnectedResponse, controller.Id,
            new AddHesApplicationVersionRequest(hesApplicationVersion));

          var response = await controller
            .HandleRequestAsync<AddHesApplicationVersionRequestMessage, AddHesApplicationVersionResponseMessage>(request,
              controller.OnAddHesApplicationVersionAsync, AddHesApplicationVersionResponseMessage.ForException, cancellationToken)
            .ConfigureAwait(false);

          response.Succeeded();

          return response.Result;
        }
        catch (Exception ex)
        {
          operation.TrackException(ex);

          throw;
        }
      }

      async Task EnsureNoDuplicateAsync(IHesApplicationVersionDefinition hesAppVerDefinition, CancellationToken cancellationToken)
      {
        // The lookup uses the definition's ApplicationId, not ControllerId. A version counts as a
        // duplicate when an existing version has the same VersionNumber.
        var existed = await TorrinixGraphClient.HesApplications[hesAppVerDefinition.ApplicationId].Versions.Request()
          .SingleOrDefault(x => x.VersionNumber == hesAppVerDefinition.VersionNumber)
          .GetAsync(cancellationToken).ConfigureAwait(false);

        Guard.Throw.ArgumentException(existed is not null,
                                      Resources.Strings.ArgumentException_DuplicateHesAppVerName, nameof(hesAppVerDefinition.VersionNumber));
      }

      async Task EnsureIsLatestAsync(IHesApplicationVersionDefinition hesAppVerDefinition, CancellationToken cancellationToken)
      {
        // Only an explicit true demotes other versions. A null or false IsLatest leaves them
        // unchanged.
        if (hesAppVerDefinition.IsLatest is not true)
          return;

        var others = await TorrinixGraphClient.HesApplications[hesAppVerDefinition.ApplicationId].Versions.Request()
          .Where(x => x.IsLatest == true).GetAsync(cancellationToken).ConfigureAwait(false);

        foreach (var other in others)
        {
          // Each other version flagged as latest is rewritten with IsLatest false, one at a time.
          await TorrinixGraphClient.HesApplications.Versions[other.Id].Request()
            .UpdateAsync(other with { IsLatest = false }, cancellationToken).ConfigureAwait(false);
        }
      }

      /// <summary>
      /// This resolves the controller by ControllerId, while the checks above look up versions by
      /// the definition's ApplicationId.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      Task<HesApplicationController> GetControllerAsync() =>
        TorrinixGraphClient.HesApplications[ControllerId].Controller().GetAsync();

      internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient,
                                 ResourceAllocator<T> allocator) : base(controllerId, torrinixGraphClient, allocator)
      {
      }
    }
  }

  /// <summary>
  /// Represents a fluent API that allows the HES application installations to be accessed via requests.
  /// </summary>
  public sealed class HesApplicationInstallationCollectionRequestBuilder
  {
    readonly TorrinixGraphClient torrinixGraphClient;
    readonly Guid controllerId;

    internal HesApplicationInstallationCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
    {
      this.controllerId = controllerId;
      this.torrinixGraphClient = torrinixGraphClient;
    }

    /// <summary>
    /// Constructs and returns a new collection request object instance.
    /// </summary>
    /// <returns>The collection request.</returns>
    public CollectionRequest Request() => new(torrinixGraphClient, controllerId);

    /// <summary>
    /// Represents a collection request for HES application installations.
    /// </summary>
    public record CollectionRequest : VertexCollectionRequest<HesApplicationInstallation, CollectionRequest>
    {
      internal CollectionRequest(TorrinixGraphClient torrinixGraphClient, Guid controllerId) : base(torrinixGraphClient, HesApplicationInstallationJsonSerializer.GetHesApplicationInstallation, i => i.ApplicationId == controllerId)
      {
      }
    }
  }
}
