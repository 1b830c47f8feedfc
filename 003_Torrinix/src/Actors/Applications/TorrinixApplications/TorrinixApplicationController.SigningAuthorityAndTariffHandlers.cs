/*
 * Handles request messages for this application actor that register, fetch and soft-remove signing
 * authorities, register support companies, and create, update, decommission and list tariffs.
 * Every handler opens a telemetry operation, does its work through the shared TorrinixGraphClient
 * or a service taken from the context, and turns any exception into a failure response of the
 * expected message type instead of letting it escape to the caller. Adding a signing authority is
 * the longest path: the PEM certificate is checked against this application's Id, its chain is
 * validated, and then vertices and paired edges are written one after another. Each tariff message
 * has two handlers, one that calls ITariffHandler directly and one that passes the message on
 * through IRequestForwarder. The file also holds the JSON constructor, the constant partition-key
 * Type and the request builders used to address this controller in the graph.
 */
using Torrinix.Actors.Applications.TorrinixApplications.Edges;
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Actors.Applications.TorrinixApplications.Responses;
using Torrinix.Actors.Companies.Support;
using Torrinix.Actors.Companies.Support.Requests;
using Torrinix.Actors.Edges;
using Torrinix.Actors.Responses;
using Torrinix.Actors.SigningAuthorities;
using Torrinix.Actors.Tariffs;
using Torrinix.Actors.Tariffs.Requests;
using Torrinix.Actors.Tariffs.Responses;
using Torrinix.Authentication.Certificates;
using Torrinix.Authentication.Certificates.Requests;
using Torrinix.Authentication.Certificates.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Principals.Edges;
using Torrinix.Providers;
using Torrinix.Resources;
using Torrinix.Telemetry;
using Microsoft.IdentityModel.JsonWebTokens;
using System.Collections.Immutable;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Text.Json.Serialization;
using ApplicationController = Torrinix.Actors.Applications.ApplicationController;
using TorrinixUser = Torrinix.Principals.Users.TorrinixUser;
using Certificate = Torrinix.Authentication.Certificates.Certificate;


namespace Torrinix.Actors.Applications.TorrinixApplications;

#region torrinix application
/// <summary>
/// Defines a <see cref="ITorrinixApplication"/> implementation.
/// </summary>
/// <seealso cref="IApplicationDefinition" />
/// <seealso cref="IApplication" />
/// <seealso cref="IVirtualActor" />
/// <seealso cref="T:IEquatable{TorrinixApplicationController}" />
public sealed partial record TorrinixApplicationController : ApplicationController, ITorrinixApplication
{
    /// <summary>
    /// Built once when the type initializes, from the scopes VertexTypeResolver reports for the
    /// allocate-signing-authority request type. It is immutable, so every instance of this
    /// controller shares it across concurrent requests.
    /// </summary>
    private static readonly ImmutableHashSet<string> CertificateScopes = VertexTypeResolver.Scopes<IAllocateSigningAuthorityRequestMessage>();

    private static readonly string DefaultRedirectUri = "https://selmelix.energy";

    /// <summary>
    /// Registers an intermediate signing authority from a PEM certificate. The certificate's issuer
    /// identifier must equal this application's Id, and its object identifier becomes the new
    /// authority's vertex Id. The chain is then fetched and validated, and the method writes the
    /// authority vertex, an administrator edge pair, an application edge pair, a certificate vertex
    /// and a certificate edge pair. The writes run one after another, and nothing here undoes an
    /// earlier write if a later one throws.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnAddSigningAuthorityAsync(AddSigningAuthorityRequestMessage message, CancellationToken cancellationToken)
    {
        // The using declaration disposes the operation when the method returns, so tracking covers
        // both the success path and the catch block.
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

        try
        {
            var request = message.Request;
            var certificate = request.Certificate.PemImportCertificate();

            // A Guard call throws when its condition is true, so a PEM string that cannot be
            // imported stops here, before any graph access.
            Guard.Throw.ArgumentNullException(certificate == null, "The certificate is null", "SigningAuthority");

            // The || short-circuits, so issuerId is compared only when an issuer identifier was
            // found. A certificate issued for any other application Id is rejected.
            Guard.Throw.ArgumentException(!certificate.TryGetIssuerIdentifier(out var issuerId) || issuerId != Id, "The Issuer Id is invalid", "Id");

            // The identifier read from the certificate becomes the signing authority's graph Id,
            // so the certificate and its vertex share one identity.
            Guard.Throw.ArgumentException(!certificate.TryGetObjectIdentifier(out var signingAuthorityId), "The Signing Authority Id is invalid", "Id");

            // The chain is collected through the graph client before the duplicate check. Both
            // lookups have to finish before anything is written.
            var certificateCollection = await certificate.GetCertificateChainAsync(TorrinixGraphClient, cancellationToken);
            Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixApplicationController)}: Verifying existence of Intermediate Signing Authority. Name: {request.SigningAuthority.Name}, Id: {signingAuthorityId}");

            // This existence check is what prevents duplicates. If a vertex with this Id is
            // already stored, the Guard below throws, and the caller gets a failure response
            // instead of a second authority.
            var doesExist = await TorrinixGraphClient.VertexContainer.ExistsAsync<Actors.SigningAuthorities.SigningAuthority>(signingAuthorityId, cancellationToken).ConfigureAwait(false);

            Guard.Throw.ArgumentException(doesExist, $"The Signing Authority {signingAuthorityId} exists already", "SigningAuthority");

            // When validation fails, control skips the whole block and reaches the
            // InvalidOperationException at the end of the try. That exception is also converted
            // into a failure response.
            if (certificateCollection.Validate())
            {
                Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixApplicationController)}: Creating the Intermediate Signing Authority. Name: {request.SigningAuthority.Name}, Id: {signingAuthorityId}");

                // If the request names no user, the account from the current context becomes the
                // owner and administrator of the new authority.
                var userIdSigningAuthority = message.Request.UserId ?? TorrinixGraphClient.TorrinixContext.AccountId;
                var signingAuthority = new Actors.SigningAuthorities.SigningAuthority(signingAuthorityId,
                                                                                      request.SigningAuthority.Name,
                                                                                      userIdSigningAuthority,
                                                                                      request.SigningAuthority.Description,
                                                                                      request.SigningAuthority.Designation,
                                                                                      request.SigningAuthority.HashTags);

                await TorrinixGraphClient.VertexContainer.CreateAsync(signingAuthority, cancellationToken).ConfigureAwait(false);

                // One Id is shared by both administrator edges, so the two edges written together
                // below describe the same relationship from each end.
                var appAdminId = Guid.NewGuid();

                // This edge is typed with the signing-authority discriminator. The one below
                // carries the same user and authority Ids but is typed with the user
                // discriminator.
                var appAdministrator = new Principals.Edges.Administrator(appAdminId,
                                                         typeof(SigningAuthorities.ISigningAuthority).DiscriminatorForType(),
                                                         userIdSigningAuthority,
                                                         signingAuthorityId);

                var userAdministrator = new Actors.Edges.Administrator(appAdminId,
                                                                       GraphTypeExtensions.DiscriminatorForType<TorrinixUser>(),
                                                                       userIdSigningAuthority,
                                                                       signingAuthorityId);

                // Both directions are added in one call, so the user-to-authority administrator
                // relationship is stored as a pair.
                await TorrinixGraphClient.Edges.AddAsync(userAdministrator, appAdministrator, cancellationToken).ConfigureAwait(false);

                Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixApplicationController)}: Creating the relationship between Torrinix and the Intermediate Signing Authority. Name: {request.SigningAuthority.Name}, Id: {signingAuthorityId}");

                // This application-to-authority edge and its reverse share one Id. One is typed
                // with the signing-authority discriminator and the other with this controller's
                // constant Type.
                var signingEgde = new TorrinixApplications.Edges.SigningAuthority(Guid.NewGuid(), typeof(SigningAuthorities.ISigningAuthority).DiscriminatorForType(), signingAuthorityId, Id);
                var spplicationEdge = new Actors.SigningAuthorities.Edges.Application(signingEgde.Id,
                                                                                      Type,
                                                                                      signingAuthorityId,
                                                                                      Id);
                await TorrinixGraphClient.Edges.AddAsync(signingEgde, spplicationEdge, cancellationToken).ConfigureAwait(false);

                Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixApplicationController)}: Adding Intermediate Signing Authority's certificate.");


                // Only the first entry of the validated chain is stored as a certificate vertex,
                // under a new random Id. The rest of the chain is not written here.
                var certificateVertex = certificateCollection[0].ToCertificateVertex(Guid.NewGuid());

                await TorrinixGraphClient.VertexContainer.CreateAsync(certificateVertex, cancellationToken).ConfigureAwait(false);

                Telemetry.Telemetry.TrackTrace($"{nameof(TorrinixApplicationController)}: Adding the relationship between the Intermediate Signing Authority and the Certificate.");

                // The certificate edge also carries the thumbprint of the stored certificate. Its
                // reverse edge reuses the same Id and is typed with the authority's Type.
                var signingCertificateEdge = new Actors.SigningAuthorities.Edges.Certificate(Guid.NewGuid(),
                                                                                  certificateVertex.Type,
                                                                                  certificateVertex.Id,
                                                                                  certificateVertex.Thumbprint,
                                                                                  signingAuthority.Id);

                var certificateSigningAuthorityEdge = new Authentication.Certificates.Edges.SigningAuthority(signingCertificateEdge.Id,
                                                                                             signingAuthority.Type,
                                                                                             certificateVertex.Id,
                                                                                             signingAuthority.Id);

                await TorrinixGraphClient.Edges.AddAsync(signingCertificateEdge, certificateSigningAuthorityEdge, cancellationToken).ConfigureAwait(false);

                // True is returned only after every vertex and edge write has completed without
                // throwing.
                return new BooleanResponseMessage(message, true);
            }

            // This line is reached only when the chain fails validation. The throw is caught below
            // like every other error.
            throw new InvalidOperationException(Strings.InvalidOperationException_InvalidRootCertificate);
        }
        catch (Exception exc)
        {
            operation.TrackException(exc);

            // Every failure, including Guard violations and not-found cases, is returned as a
            // response message carrying a RequestException. The caller therefore always gets a
            // reply of the expected type.
            return BooleanResponseMessage.ForException(message, RequestException.FromException(exc));
        }
    }

    /// <summary>
    /// Handler for the <see cref="GetSigningAuthorityCertificateRequestMessage"/> request.
    /// </summary>
    /// <param name="message">The incoming <see cref="GetSigningAuthorityCertificateRequestMessage"/>.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken" /> that requestor might cancel the pending operation.</param>
    private async ValueTask<GetSigningAuthorityCertificateResponseMessage> OnGetSigningAuthorityCertificateRequestAsync(GetSigningAuthorityCertificateRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

        try
        {
            var request = message.Request;

            // The authority is loaded through the graph client's indexer for the requested Id. A
            // null result means no vertex with that Id exists.
            var signinAuthority = await TorrinixGraphClient.SigningAuthorities[request.Id]
                                                         .Request()
                                                         .GetAsync(cancellationToken)
                                                         .ConfigureAwait(false);

            // NotFound is thrown rather than returned, so it goes through the same catch and
            // becomes a failure response.
            if (signinAuthority == null)
                throw RequestException.NotFound($"Signing Authority {request.Id} not found");

            // A soft-deleted authority is refused. Only an explicit true rejects the request; a
            // null flag passes the check.
            Guard.Throw.ArgumentException(signinAuthority.IsRemoved == true, $"Signing Authority {request.Id} has been removed");

            // The key vault certificate is looked up by the string form of the authority's Id,
            // which is the same name that removal uses below.
            var certificate = await Context.GetRequiredService<IApplicationKeyVaultService>()
                                           .GetCertificateAsync(signinAuthority.Id.ToString(), cancellationToken)
                                           .ConfigureAwait(false);

            if(certificate == null)
                throw RequestException.NotFound($"Certificate for Signing Authority {request.Id} not found");

            // The certificate is exported as PEM text through PemExportPfxFullCertificate, called
            // with a null argument.
            var fullCertificate = certificate.PemExportPfxFullCertificate(null);
            // The PEM text is UTF-8 encoded and then Base64 encoded, so the response carries one
            // ASCII-safe string. For example, text "AB" becomes bytes 0x41 0x42, which encode as
            // "QUI=".
            var certificateResponse = new GetSigningAuthorityCertificateResponse(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(fullCertificate)), signinAuthority.Id);

            return new GetSigningAuthorityCertificateResponseMessage(message, certificateResponse);
        }
        catch (Exception exc)
        {
            operation.TrackException(exc);

            return GetSigningAuthorityCertificateResponseMessage.ForException(message, RequestException.FromException(exc));
        }       
    }

    /// <summary>
    /// Handler for the <see cref="RemoveSigningAuthorityRequestMessage"/> request.
    /// </summary>
    /// <param name="message">The incoming <see cref="RemoveSigningAuthorityRequestMessage"/>.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken" /> that requestor might cancel the pending operation.</param>
    private async ValueTask<BooleanResponseMessage> OnRemoveSigningAuthorityRequestAsync(RemoveSigningAuthorityRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

        try
        {
            var request = message.Request;

            // The same lookup as the fetch handler: an unknown Id throws NotFound, and that
            // exception is converted in the catch block.
            var signinAuthority = await TorrinixGraphClient.SigningAuthorities[request.Id]
                                                         .Request()
                                                         .GetAsync(cancellationToken)
                                                         .ConfigureAwait(false);

            if (signinAuthority == null)
                throw RequestException.NotFound($"Signing Authority {request.Id} not found");

            // Removing an authority twice is rejected, so the key vault removal below runs at most
            // once per authority through this path.
            Guard.Throw.ArgumentException(signinAuthority.IsRemoved == true, $"Signing Authority {request.Id} has been already removed");

            // The record with-expression produces a copy with IsRemoved set. The vertex stays in
            // the graph and is only marked, which is why the other handlers check this flag.
            signinAuthority = signinAuthority with { IsRemoved = true };

            // The graph update runs before the key vault call. If the vault call throws
            // afterwards, the vertex stays marked as removed while the caller receives a failure
            // response.
            await TorrinixGraphClient.VertexContainer.UpdateAsync(signinAuthority, cancellationToken)
                                                   .ConfigureAwait(false);

            // A null PurgeCertificate counts as false. The boolean returned by the vault service
            // becomes the response value, so the response reports the vault operation, not the
            // graph update.
            var isCertificatePurged = await Context.GetRequiredService<IApplicationKeyVaultService>()
                                                   .RemoveCertificateAsync(signinAuthority.Id.ToString(), request.PurgeCertificate == true, cancellationToken)
                                                   .ConfigureAwait(false);
            return new BooleanResponseMessage(message, isCertificatePurged);
        }
        catch (Exception exc)
        {
            operation.TrackException(exc);

            return BooleanResponseMessage.ForException(message, RequestException.FromException(exc));
        }
    }

    /// <summary>
    /// Handler for the <see cref="AddSupportCompanyRequestMessage"/> request.
    /// </summary>
    /// <param name="message">The incoming <see cref="AddSupportCompanyRequestMessage"/>.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken" /> that requestor might cancel the pending operation.</param>
    private async ValueTask<BooleanResponseMessage> OnAddSupportCompanyAsync(AddSupportCompanyRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

        try
        {
            // The request's support company is passed through
            // SupportCompanyHelper.SetIsDefaultInConfiguration, and the returned value is what
            // gets created.
            var newSupportCompany = SupportCompanyHelper.SetIsDefaultInConfiguration(message.Request.SupportCompany);
            // The created vertex is used from here on, because its Id and OwnerId are needed for
            // the role assignment and the reset that follow.
            var supportCompany = await TorrinixGraphClient.VertexContainer.CreateAsync(newSupportCompany, true, cancellationToken)
                                                                        .ConfigureAwait(false);
            // Its owner (its creator) administers it.
            await TorrinixGraphClient.SupportCompanies[supportCompany.Id].Principals.Request()
                                   .AddUserToRoleAsync(Actors.Authorization.RoleQualifier.Administrator, supportCompany.OwnerId, cancellationToken)
                                   .ConfigureAwait(false);

            // The reset comes last, after the owner already holds the administrator role. Its
            // message text states that it activates the new support company's grain.
            await TorrinixGraphClient.SupportCompanies[supportCompany.Id]
                                   .Request()
                                   .ResetAsync(new ResetSupportCompanyRequest($"This is activate the support company ({supportCompany.Id}) grain."), cancellationToken)
                                   .ConfigureAwait(false);

            return new BooleanResponseMessage(message, true);
        }
        catch (Exception exc)
        {
            operation.TrackException(exc);

            return BooleanResponseMessage.ForException(message, RequestException.FromException(exc));
        }
    }

    /// <summary>
    /// Handler for the <see cref="AddTariffRequestMessage"/> request.
    /// </summary>
    /// <param name="message">The incoming <see cref="AddTariffRequestMessage"/>.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken" /> that requestor might cancel the pending operation.</param>
    private async ValueTask<BooleanResponseMessage> OnAddTariffAsync(AddTariffRequestMessage message, CancellationToken cancellationToken)
    {
        // Handles the tariff creation locally through ITariffHandler, taken from the graph
        // client's context.
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

        try
        {
            var tariffConfig = TorrinixGraphClient.TorrinixContext.GetRequiredService<ITariffHandler>();

            // A null result from SaveTariffAsync becomes a false response rather than an error,
            // while exceptions become failure responses.
            var resultTariff = await tariffConfig.SaveTariffAsync(message.Request, cancellationToken).ConfigureAwait(false);

            return new BooleanResponseMessage(message, resultTariff != null);
        }
        catch (Exception exc)
        {
            operation.TrackException(exc);

            return BooleanResponseMessage.ForException(message, RequestException.FromException(exc));
        }
    }

    /// <summary>
    /// Handler for the <see cref="AddTariffRequestMessage"/> request.
    /// </summary>
    /// <param name="message">The incoming <see cref="AddTariffRequestMessage"/>.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken" /> that requestor might cancel the pending operation.</param>
    private async ValueTask<BooleanResponseMessage> OnAddTariffRequestAsync(AddTariffRequestMessage message, CancellationToken cancellationToken)
    {
        // This handler does no tariff work itself. The same message type is also handled locally
        // above, and this variant hands it on to the next handler.
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

        try
        {
            var requestForwarder = TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>();           
            
            // The forwarder waits up to 30 seconds. The reply from the next handler is returned
            // unchanged, so only exceptions raised while forwarding are converted here.
            return await requestForwarder.NextAsync<AddTariffRequestMessage, BooleanResponseMessage>(message, TimeSpan.FromSeconds(30.0), cancellationToken);
        }
        catch (Exception exc)
        {
            operation.TrackException(exc);

            return BooleanResponseMessage.ForException(message, RequestException.FromException(exc));
        }
    }

    /// <summary>
    /// Handler for the <see cref="DecommissionTariffRequestMessage"/> request.
    /// </summary>
    /// <param name="message">The incoming <see cref="DecommissionTariffRequestMessage"/>.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken" /> that requestor might cancel the pending operation.</param>
    private async ValueTask<BooleanResponseMessage> OnDecommissionTariffAsync(DecommissionTariffRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

        try
        {
            var tariffConfig = TorrinixGraphClient.TorrinixContext.GetRequiredService<ITariffHandler>();

            // Unlike add and update, the handler's own boolean result is passed straight into the
            // response.
            var resultTariff = await tariffConfig.DecommissionTariffAsync(message.Request, cancellationToken).ConfigureAwait(false);

            return new BooleanResponseMessage(message, resultTariff);
        }
        catch (Exception exc)
        {
            operation.TrackException(exc);

            return BooleanResponseMessage.ForException(message, RequestException.FromException(exc));
        }
    }

    /// <summary>
    /// Handler for the <see cref="DecommissionTariffRequestMessage"/> request.
    /// </summary>
    /// <param name="message">The incoming <see cref="DecommissionTariffRequestMessage"/>.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken" /> that requestor might cancel the pending operation.</param>
    private async ValueTask<BooleanResponseMessage> OnDecommissionTariffRequestAsync(DecommissionTariffRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

        try
        {
            var requestForwarder = TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>();

            // The decommission message is forwarded with the same 30-second wait as the other
            // forwarding handlers.
            return await requestForwarder.NextAsync<DecommissionTariffRequestMessage, BooleanResponseMessage>(message, TimeSpan.FromSeconds(30.0), cancellationToken);
        }
        catch (Exception exc)
        {
            operation.TrackException(exc);

            return BooleanResponseMessage.ForException(message, RequestException.FromException(exc));
        }
    }

    /// <summary>
    /// Handler for the <see cref="GetTariffsRequestMessage"/> request.
    /// </summary>
    /// <param name="message">The incoming <see cref="GetTariffsRequestMessage"/>.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken" /> that requestor might cancel the pending operation.</param>
    private async ValueTask<TariffsResponseMessage> OnGetTariffAsync(GetTariffsRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

        try
        {
            var tariffConfig = TorrinixGraphClient.TorrinixContext.GetRequiredService<ITariffHandler>();

            // The tariffs returned by the handler are wrapped in a TariffsResponse. On any error,
            // the catch returns a TariffsResponseMessage failure instead of an empty list.
            var resultTariff = await tariffConfig.GetTariffsAsync(message.Request, cancellationToken).ConfigureAwait(false);

            return new TariffsResponseMessage(message, new TariffsResponse(resultTariff));
        }
        catch (Exception exc)
        {
            operation.TrackException(exc);

            return TariffsResponseMessage.ForException(message, RequestException.FromException(exc));
        }
    }

    /// <summary>
    /// Handler for the <see cref="GetTariffsRequestMessage"/> request.
    /// </summary>
    /// <param name="message">The incoming <see cref="GetTariffsRequestMessage"/>.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken" /> that requestor might cancel the pending operation.</param>
    private async ValueTask<TariffsResponseMessage> OnGetTariffRequestAsync(GetTariffsRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

        try
        {
            var requestForwarder = TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>();

            // The get-tariffs message is forwarded with a 30-second wait, and the next handler's
            // TariffsResponseMessage is returned as is.
            return await requestForwarder.NextAsync<GetTariffsRequestMessage, TariffsResponseMessage>(message, TimeSpan.FromSeconds(30.0), cancellationToken);
        }
        catch (Exception exc)
        {
            operation.TrackException(exc);

            return TariffsResponseMessage.ForException(message, RequestException.FromException(exc));
        }
    }

    /// <summary>
    /// Handler for the <see cref="UpdateTariffRequestMessage"/> request.
    /// </summary>
    /// <param name="message">The incoming <see cref="UpdateTariffRequestMessage"/>.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken" /> that requestor might cancel the pending operation.</param>
    private async ValueTask<BooleanResponseMessage> OnUpdateTariffAsync(UpdateTariffRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

        try
        {
            var tariffConfig = TorrinixGraphClient.TorrinixContext.GetRequiredService<ITariffHandler>();

            // As with add, a null updated tariff yields false, and only thrown exceptions produce
            // a failure response.
            var resultTariff = await tariffConfig.UpdateTariffAsync(message.Request, cancellationToken).ConfigureAwait(false);

            return new BooleanResponseMessage(message, resultTariff != null);
        }
        catch (Exception exc)
        {
            operation.TrackException(exc);

            return BooleanResponseMessage.ForException(message, RequestException.FromException(exc));
        }
    }

    /// <summary>
    /// Handler for the <see cref="UpdateTariffRequestMessage"/> request.
    /// </summary>
    /// <param name="message">The incoming <see cref="UpdateTariffRequestMessage"/>.</param>
    /// <param name="cancellationToken">The <see cref="CancellationToken" /> that requestor might cancel the pending operation.</param>
    private async ValueTask<BooleanResponseMessage> OnUpdateTariffRequestAsync(UpdateTariffRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixApplicationController>();

        try
        {
            var requestForwarder = TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>();

            // The update message is forwarded with a 30-second wait. Its result and error handling
            // mirror the other forwarding handlers.
            return await requestForwarder.NextAsync<UpdateTariffRequestMessage, BooleanResponseMessage>(message, TimeSpan.FromSeconds(30.0), cancellationToken);
        }
        catch (Exception exc)
        {
            operation.TrackException(exc);

            return BooleanResponseMessage.ForException(message, RequestException.FromException(exc));
        }
    }



    /// <summary>
    /// Initializes a new instance of the <see cref="TorrinixApplicationController" /> record from a JSON element.
    /// </summary>
    /// <param name="json">The <see cref="JsonElement" />.</param>
    internal TorrinixApplicationController(JsonElement json) : base(json)
    {
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Only the base members are written. This record declares no serialized state of its own,
        // and the JSON constructor reads nothing beyond what the base reads.
        base.ToJson(writer);
    }

    /// <summary>
    /// Returns the constant <see cref="Type"/> for this actor. This represents the partition key in the database.
    /// </summary>
    [JsonPropertyName("pk")]
    [System.Xml.Serialization.XmlElement("pk")]
    public override string Type => "Actors/Applications/TorrinixApplications/TorrinixApplication";

    /// <summary>
    /// <see cref="CollectionRequestBuilder" /> for consuming the grains from <see cref="TorrinixApplicationController" />.
    /// </summary>
    /// <seealso cref="VertexCollectionRequestBuilder" />
    public new class CollectionRequestBuilder : VertexCollectionRequestBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CollectionRequestBuilder" /> class.
        /// </summary>
        /// <param name="torrinixGraphClient">The <see cref="Torrinix.Graph.TorrinixGraphClient" />.</param>
        internal CollectionRequestBuilder(Torrinix.Graph.TorrinixGraphClient torrinixGraphClient) : base(torrinixGraphClient)
        {
        }

        /// <summary>
        /// Consumes the specified <see cref="Guid" />.
        /// </summary>
        /// <param name="id">The <see cref="Guid" />.</param>
        /// <returns>The <see cref="RequestBuilder" />.</returns>
        public new RequestBuilder this[Guid id] => new(id, TorrinixGraphClient);
    }

    /// <summary>
    /// <see cref="Request" /> builder for the <see cref="TorrinixApplicationController" /> vertex.
    /// </summary>
    /// <seealso cref="ApplicationController.RequestBuilder" />
    public sealed partial record RequestBuilder : ApplicationController.RequestBuilder, IEquatable<RequestBuilder>
    {
        /// <summary>
        /// Nullable backing fields for the child collection builders. None of them is assigned in
        /// the constructor, so each one starts as null.
        /// </summary>
        private DeviceCollectionRequestBuilder? devices;
        private CertificateCollectionRequestBuilder? certificates;
        private ClientApplicationCollectionRequestBuilder? clientApplications;
        private TorrinixUserCollectionRequestBuilder? users;
        private TariffCollectionRequestBuilder? tariffs;
        private SelmelixGroupsCollectionRequestBuilder? groups;
        private HesApplicationsCollectionRequestBuilder? hesApplications;
        private SigningAuthorityCollectionRequestBuilder? signingAuthorities;
        private SupportCompaniesCollectionRequestBuilder? supportCompanies;

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestBuilder" /> class.
        /// </summary>
        /// <inheritdoc />
        internal RequestBuilder(Guid controllerId, Torrinix.Graph.TorrinixGraphClient torrinixGraphClient) : base(controllerId, torrinixGraphClient)
        {
        }
    }
}
#endregion torrinix application
