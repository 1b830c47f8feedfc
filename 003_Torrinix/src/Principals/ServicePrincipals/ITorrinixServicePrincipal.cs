using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using System.Text.Json.Serialization;

namespace Torrinix.Principals.ServicePrincipals;

/// <summary>
/// Interface for representing a service principal within the system, extending the functionality of a base principal entity.
/// Service principals typically represent applications, services, or automation components that need to authenticate and perform actions within the system.
/// </summary>
[AddTypeDiscriminator]
public interface ITorrinixServicePrincipal : ITorrinixPrincipal, IOwnedVertex
{
    /// <summary>
    /// Gets the well-known application identifier associated with the service principal. 
    /// This identifier is the unique application (client) ID registered in Azure AD.
    /// </summary>
    [JsonPropertyName("appId")]
    Guid ApplicationId { get; }

    /// <summary>
    /// Gets the unique service principal name of the service principal.
    /// This name is a unique identifier that represents the service principal in the Azure AD tenant.
    /// </summary>
    [JsonPropertyName("spn")]
    string ServicePrincipalName { get; }
}
