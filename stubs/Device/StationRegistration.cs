// Part of the Selmelix station stand-in (stubs/Device): registers the station with the service, done by a signed-in
// administrator through the project's graph client (`--register`): the station's Certificate vertex (the gateway
// accepts a device only when one with its thumbprint is stored) and its SelmelixDevice vertex (id = the certificate's
// CN; an Ara digital twin, since the station answers the digital-twin requests, of status Unknown until it reports
// one, with the address its installer gives and the time zone it keeps, the station's), written as
// SigningAuthorityController.OnAddDeviceAsync writes them at its end. The full path through a signing
// authority needs its certificate chain in the graph and a key vault, which the stand-ins don't have.
// Before that, what the cloud holds before a portal user comes and the service stand-in does not store
// (SeedApplicationAsync): the Torrinix application vertex the users connect to (the `_aid` of their Connected); the
// service stores its users and their application roles at their first connection.
using System.Security.Cryptography.X509Certificates;
using Torrinix.Actors.Applications.TorrinixApplications;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Authentication.Certificates;
using Torrinix.GeoEncoding;
using Torrinix.GeoEncoding.Azure;
using Torrinix.Graph;
using Torrinix.Graph.Responses;
using Torrinix.Principals.Users;

namespace Torrinix.Device;

public static class StationRegistration
{
    /// <summary>Where the station stands (at its registered location), as its installer registers it.</summary>
    public const string FullAddress = "Myjava, Slovakia";

    /// <summary>Stores what is not stored yet; returns whether the certificate was new.</summary>
    public static async Task<bool> RegisterAsync(TorrinixGraphClient client, X509Certificate2 certificate, Guid ownerId, string name, CancellationToken cancellationToken = default)
    {
        Guard.Throw.ArgumentException(!certificate.TryGetObjectIdentifier(out var deviceId), "The certificate names no device.", nameof(certificate));
        var written = false;
        var thumbprint = certificate.Thumbprint;
        var certificates = await client.Certificates.Request().Where(c => c.Thumbprint == thumbprint).GetAsync(cancellationToken);
        if (certificates.Count == 0)
        {
            await client.VertexContainer.CreateAsync(certificate.ToCertificateVertex(Guid.NewGuid()), cancellationToken);
            written = true;
        }
        await client.VertexContainer.CreateIfNotExistsAsync(new SelmelixDevice(deviceId, new Point(48.745340, 17.530370), 0, name, ownerId,
            SerialNumber(deviceId), 60,
            configuration: new SelmelixDeviceConfiguration(deviceId, true, latitude: 48.745340, longitude: 17.530370, timeZone: TimeZoneInfo.Local.Id),
            deviceStatus: new SelmelixDeviceStatus(DeviceStatus.Unknown), model: DeviceModel.AraDigitalTwin, address: new Address(fullAddress: FullAddress)), cancellationToken);
        return written;
    }

    /// <summary>Stores the application, owned by the signed-in administrator, unless it is stored; returns whether it stored it.</summary>
    public static async Task<bool> SeedApplicationAsync(TorrinixGraphClient client, ConnectedResponseMessage connected, CancellationToken cancellationToken = default)
    {
        if (await client.TorrinixApplication.Request().GetAsync(cancellationToken) is not null)
            return false;
        await client.VertexContainer.CreateAsync(new TorrinixApplication(connected.ActorId, "Torrinix", client.Principals.Users.MyId), cancellationToken);
        return true;
    }

    /// <summary>The station's serial number: the first 12 hex digits of its id.</summary>
    public static string SerialNumber(Guid deviceId) => deviceId.ToString("N")[..12].ToUpperInvariant();
}
