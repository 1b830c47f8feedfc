using Torrinix.CodeGeneration;
using Torrinix.Graph.Edges;

namespace Torrinix.Principals.ServicePrincipals.Edges;

/// <summary>
/// Interface for representing a certificate associated with a service principal in the system.
/// </summary>
[AddTypeDiscriminator]
public interface ICertificate : IEdgeOut
{
    /// <summary>
    /// Gets the thumbprint of the certificate.
    /// </summary>
    string Thumbprint { get; }
}
