/*
 * Outgoing graph edge to a certificate, identified by its thumbprint string.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Graph.Edges;

namespace Torrinix.Actors.SigningAuthorities.Edges;

[AddTypeDiscriminator]
public interface ICertificate : IEdgeOut
{
	string Thumbprint { get; }
}
