/*
 * Issues a device certificate chained to a throwaway root, then reads device information back from
 * the certificate and from the claims principal it becomes. DeviceCertificate signs a fresh ECDSA
 * request whose distinguished name names the fixed Device and Tenant, adds the given subject
 * alternative names, and disposes the root afterwards.
 */
using System.Security.Cryptography.X509Certificates;
using Torrinix.Authentication;
using Torrinix.Authentication.Certificates;
using Xunit;

namespace Torrinix.Tests;

public class CertificateTests
{
    private static readonly Guid Device = Guid.NewGuid(), Tenant = Guid.NewGuid();
    private static readonly Uri Audience = new("https://station.example/devices/selmelix");

    private static X509Certificate2 DeviceCertificate(SubjectAlternativeName subjectAlternativeName)
    {
        using var root = DistinguishedName.ForActor(Guid.NewGuid()).NewECDsaRootCertificate(ValidityPeriod.OneYear, 1, new SubjectAlternativeName());
        var (request, _) = DistinguishedName.ForDevice(Device, Tenant).NewECDsaCertificateRequest();
        return root.NewDeviceChainedCertificate(request, ValidityPeriod.OneYear, subjectAlternativeName);
    }

    [Fact]
    public void Device_certificate_with_a_dns_name_and_a_uri_gives_its_device_information()
    {
        using var certificate = DeviceCertificate(new SubjectAlternativeName { DnsNames = ["station.example"], Uris = [Audience] });

        // The certificate yields the device, the tenant and the URI name as text; the DNS name
        // beside it does not change the result.
        Assert.Equal((Device, Tenant, Audience.ToString()), certificate.GetSelmelixDeviceInformation());
    }

    [Fact]
    public void Device_certificate_becomes_a_claims_principal_of_its_device()
    {
        using var certificate = DeviceCertificate(new SubjectAlternativeName { Uris = [Audience] });

        var principal = certificate.ToDeviceClaimsPrincipal("Certificate");

        // The claims give back the device and tenant pair carried by the certificate.
        Assert.Equal((Device, Tenant), principal.Claims.GetSelmelixDeviceInformation());
    }
}
