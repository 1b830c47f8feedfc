using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Applications.TorrinixApplications.Edges;

/// <summary>
/// Represents a certificate edge going out from an application.
/// </summary>
[AddTypeDiscriminator]
public interface ICertificate : IEdgeOut
{
    /// <summary>
    /// Gets the thumbprint hash.
    /// </summary>
    string Thumbprint { get; }
}
