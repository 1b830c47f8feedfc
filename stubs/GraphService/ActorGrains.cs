// Part of the stand-in for the Torrinix actor service: the grain that a controller on the service side hands a request
// on to (IRequestForwarder.NextAsync in ServerContext) when the request is for the service itself rather than for a
// connected device. Each grain does its work with the project's own controller code over the store.
// RemoveSupportCompany ("generated only from a request to a service, to remove a support company"): its linked devices
// go back to the default support company (as SupportCompanies[id].Devices RemoveAsync moves one), its members leave
// their roles, and its vertex is removed.
// ResetSupportCompany (ResetAsync, which the application's controller sends to a support company it has just stored, to
// activate its grain): the grain loads its company and answers whether it is stored.
// HesApplicationRequestMessage to an installation (HesApplicatiosInstallations[id] SendControlAsync, EchoGrainAsync): the
// installation's grain hands the app's request on to the device the installation is on, as that device's controller
// sends one (Devices.Selmelix[id] SendHesApplicationRequestAsync); a request addressed to the device itself goes on.
// HesApplicationInstallationReset (ResetGrainAsync, which the device's controller sends once it has stored an installation
// InstallAsync asked for): the installation's grain reloads it and hands an installation still PendingInstall to the station
// it is on (the install request as InstallAsync built it); once the station has taken it, the installation is Installed.
// HesApplicationSetEnrollmentState (SetEnrollmentStateAsync): the grain sets the enrollment state of an installed DER
// flexibility app (SelmelixDeviceApplicationExtension.IsValidDerEnrollment) and answers with the updated installation.
// SelmelixStatusUpdate (a station's own NotifyStatusUpdateAsync): the device's grain keeps the reported status on the
// device's vertex, which the device list shows (status and its update date).
// The grains run with the actor service's own rights (ServerContext gives them its client), not the caller's.
using Torrinix.Actors.Companies.Support.Requests;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Extensions;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.HesApplications.Configurations;
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Actors.HesApplications.Responses;
using Torrinix.Actors.Responses;
using Torrinix.Device;
using Torrinix.Graph;
using Torrinix.Messaging;

namespace Torrinix.GraphService;

public static class ActorGrains
{
    /// <summary>The grain's answer to the request, or null when no grain takes it (it is for a device).</summary>
    public static async Task<ResponseMessage?> TryHandleAsync(TorrinixGraphClient client, RequestMessage request, CancellationToken cancellationToken)
        => request switch
        {
            RemoveSupportCompanyRequestMessage remove => new BooleanResponseMessage(remove, await RemoveSupportCompanyAsync(client, remove.Request, cancellationToken)),
            ResetSupportCompanyRequestMessage reset => new BooleanResponseMessage(reset, await client.SupportCompanies[reset.ActorId].Request().GetAsync(cancellationToken) is not null),
            HesApplicationRequestMessage app when await client.HesApplicatiosInstallations[app.ActorId].Request().GetAsync(cancellationToken) is { } installation =>
#pragma warning disable CS0618 // the device controller's general HES entry carries any app request
                new HesApplicationResponseMessage(app, await client.Devices.Selmelix[installation.DeviceId].Request().SendHesApplicationRequestAsync(app.Request, cancellationToken)),
#pragma warning restore CS0618
            HesApplicationInstallationResetRequestMessage reset => new BooleanResponseMessage(reset, await DeployInstallationAsync(client, reset, cancellationToken)),
            HesApplicationSetEnrollmentStateRequestMessage enrollment => WireReply.To<HesApplicationInstallationResponseMessage>(enrollment, await SetEnrollmentStateAsync(client, enrollment, cancellationToken)),
            SelmelixStatusUpdateRequestMessage status => WireReply.To<SelmelixStatusUpdateResponseMessage>(status, new SelmelixStatusUpdateResponse(
                await client.VertexContainer.UpdateAsync(await client.Devices.Selmelix[status.ActorId].Request().GetAsync(cancellationToken) with { DeviceStatus = status.Request.Status }, cancellationToken)
                    ? StatusUpdateResponseStatus.Accepted : StatusUpdateResponseStatus.Rejected)),
            _ => null
        };

    private static async Task<bool> RemoveSupportCompanyAsync(TorrinixGraphClient client, IRemoveSupportCompanyRequest request, CancellationToken cancellationToken)
    {
        var defaultCompany = await client.SupportCompanies.Request().GetDefaultSupportCompanyAsync(cancellationToken);
        await using var company = await client.SupportCompanies[request.Id].Controller().GetAsync(cancellationToken);
        foreach (var deviceId in request.LinkedDevices)
            if (!await company.ReassignSupportCompanyToSelmelixAsync(deviceId, request.Id, defaultCompany.Id, cancellationToken))
                return false;
        foreach (var member in await client.SupportCompanies[request.Id].Principals.Request().ResolveAsync(cancellationToken))
            await company.RemovePrincipalRoleFromSupportCompanyAsync(member.SubjectId, member.Relationship, cancellationToken);
        await client.TorrinixGraph.RemoveVertexAsync(company, cancellationToken);
        return true;
    }

    private static async Task<bool> DeployInstallationAsync(TorrinixGraphClient client, HesApplicationInstallationResetRequestMessage reset, CancellationToken cancellationToken)
    {
        var installation = await client.HesApplicatiosInstallations[reset.ActorId].Request().GetAsync(cancellationToken);
        if (installation.Status != ApplicationStatus.PendingInstall)
            return true;
        var answer = await client.TorrinixContext.GetRequiredService<IRequestForwarder>().NextAsync<AddHesAppInstallationRequestMessage, BooleanResponseMessage>(
            new AddHesAppInstallationRequestMessage(reset, installation.DeviceId, installation), cancellationToken: cancellationToken);
        return answer.Result && await client.HesApplicatiosInstallations[installation.Id].Request().UpdateAsync(
            installation with { Status = ApplicationStatus.Installed, ActivationDate = DateTimeOffset.UtcNow }, cancellationToken);
    }

    private static async Task<HesApplicationInstallation> SetEnrollmentStateAsync(TorrinixGraphClient client, HesApplicationSetEnrollmentStateRequestMessage message, CancellationToken cancellationToken)
    {
        var installation = await client.HesApplicatiosInstallations[message.ActorId].Request().GetAsync(cancellationToken);
        SelmelixDeviceApplicationExtension.IsValidDerEnrollment(installation);
        var configuration = (ApplicationConfiguration)installation.Configuration;
        var enrolled = installation with
        {
            Configuration = configuration with
            {
                Definition = (DerFlexibilityAppConfigurationDefinition)configuration.Definition! with
                {
                    EnrollmentState = message.Request.EnrollmentState,
                    EnrollmentStateLastUpdatedDate = DateTimeOffset.UtcNow
                }
            }
        };
        await client.HesApplicatiosInstallations[installation.Id].Request().UpdateAsync(enrolled, cancellationToken);
        return enrolled;
    }
}
