// Part of the stand-in for the Torrinix actor service: the grain that a controller on the service side hands a request
// on to (IRequestForwarder.NextAsync in ServerContext) when the request is for the service itself rather than for a
// connected device. Each grain does its work with the project's own controller code over the store.
// RemoveSupportCompany ("generated only from a request to a service, to remove a support company"): its linked devices
// go back to the default support company (as SupportCompanies[id].Devices RemoveAsync moves one), its members leave
// their roles, and its vertex is removed.
// HesApplicationRequestMessage to an installation (HesApplicatiosInstallations[id] SendControlAsync, EchoGrainAsync): the
// installation's grain hands the app's request on to the device the installation is on, as that device's controller
// sends one (Devices.Selmelix[id] SendHesApplicationRequestAsync); a request addressed to the device itself goes on.
using Torrinix.Actors.Companies.Support.Requests;
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Actors.HesApplications.Responses;
using Torrinix.Actors.Responses;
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
            HesApplicationRequestMessage app when await client.HesApplicatiosInstallations[app.ActorId].Request().GetAsync(cancellationToken) is { } installation =>
#pragma warning disable CS0618 // the device controller's general HES entry carries any app request
                new HesApplicationResponseMessage(app, await client.Devices.Selmelix[installation.DeviceId].Request().SendHesApplicationRequestAsync(app.Request, cancellationToken)),
#pragma warning restore CS0618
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
}
