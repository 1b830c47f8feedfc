using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Torrinix.Authentication.Certificates;

/// <summary>
/// Provides a simple way to build the DN string needed by x509 cert requests
/// </summary>
public record DistinguishedName
{
    /// <summary>
    /// Holds the string built by the first ToString call, so later calls return it without
    /// rebuilding.
    /// </summary>
    private string? toString;
    
    private readonly string? country;
    private readonly string? stateProvince;
    private readonly string? locality;
    private readonly string? organization;
    private readonly string? organizationUnit;
    /// <summary>
    /// This is set only through the constructor and has no init setter, so CN always leads the
    /// built string.
    /// </summary>
    private readonly string  commonName;

    /// <summary>
    /// Create a distinguished name from the CN(Common Name)
    /// </summary>
    /// <param name="commonName"> a name to make this name more unique in other systems </param>
    public DistinguishedName(string commonName) => this.commonName = commonName;

    /// <summary>
    /// Copies the name components; the built string is rebuilt for the copy on demand.
    /// </summary>
    protected DistinguishedName(DistinguishedName original)
    {
        country = original.country;
        stateProvince = original.stateProvince;
        locality = original.locality;
        organization = original.organization;
        organizationUnit = original.organizationUnit;
        commonName = original.commonName;
    }

    /// <summary>
    /// Two names are equal when their components are equal.
    /// </summary>
    public virtual bool Equals(DistinguishedName? other) =>
        other is not null && EqualityContract == other.EqualityContract &&
        country == other.country && stateProvince == other.stateProvince &&
        locality == other.locality && organization == other.organization &&
        organizationUnit == other.organizationUnit && commonName == other.commonName;

    /// <inheritdoc />
    public override int GetHashCode() =>
        HashCode.Combine(EqualityContract, country, stateProvince, locality, organization, organizationUnit, commonName);

    /// <summary>
    /// The alpha-2 country code from ISO 3166-1
    /// </summary>
    public string? Country
    {
        get => country;
        init => country = value;
    }

    /// <summary>
    /// The state or province
    /// </summary>
    public string? StateProvince
    {
        get => stateProvince;
        init => stateProvince = value;
    }

    /// <summary>
    /// The locality, such as the City
    /// </summary>
    public string? Locality
    {
        get => locality;
        init => locality = value;
    }

    /// <summary>
    /// The organization, such as the company that owns the domain
    /// </summary>
    public string? Organization
    {
        get => organization;
        init => organization = value;
    }

    /// <summary>
    /// The organizational unit. Often, this is used for multi-tenant systems to assign an owner.
    /// </summary>
    public string? OrganizationUnit
    {
        get => organizationUnit;
        init => organizationUnit = value;
    }

    /// <summary>
    /// A Common Name is required to disambiguate this name.
    /// </summary>
    public string CommonName => commonName;

    /// <summary>
    /// Create a distinguished name for an actorId, which is what the x509 cert subject CN becomes
    /// </summary>
    public static DistinguishedName ForActor(Guid actorId) => new(actorId.ToString());

    /// <summary>
    /// Create a distinguished name for a device GUID in a tenant.
    /// </summary>
    /// <param name="deviceId"> The device Guid becomes the DN CommonName. </param>
    /// <param name="tenantId"> The tenant's GUID becomes the organizational unit. The OrganizationUnit is often used in multi-tenant systems. </param>
    public static DistinguishedName ForDevice(Guid deviceId, Guid tenantId)
    {
        // Guid.ToString gives the hyphenated 36-character form, so a device name reads "CN=<device
        // guid>, OU=<tenant guid>".
        return new(deviceId.ToString()){OrganizationUnit = tenantId.ToString()};
    }

    /// <summary>
    /// Human readable representation of this name
    /// </summary>
    /// <returns>The output of the distinguished name string is something like the following example:
    /// "CN=www.microsoft.com, C=US, O="Microsoft Corporation", L=Redmond, ST=Washington"
    /// </returns>
    public override string ToString()
    {
        if(toString != null)
            return toString;
        // Components are always written in the order CN, C, O, OU, L, ST, separated by a comma and
        // a space. A null or empty part is left out entirely rather than written as an empty
        // value.
        var sb = new StringBuilder($"CN={CommonName}");
        if(!string.IsNullOrEmpty(Country))
            sb.Append($", C={Country}");
        if(!string.IsNullOrEmpty(Organization))
            sb.Append($", O={Organization}");
        if(!string.IsNullOrEmpty(OrganizationUnit))
            sb.Append($", OU={OrganizationUnit}");
        if(!string.IsNullOrEmpty(Locality))
            sb.Append($", L={Locality}");
        if(!string.IsNullOrEmpty(StateProvince))
            sb.Append($", ST={StateProvince}");

        toString = sb.ToString();
        
        return toString;
    }

    /// <summary>
    /// Get a built-in X500 Distinguished name object, as needed for the built-in crypto certificate requests.
    /// </summary>
    public X500DistinguishedName GetX500DistinguishedName() => new(ToString()); 
}
