/*
 * Certificate stored as a graph vertex, holding its encoded text, subject, thumbprint and validity
 * window. The authority key identifier matches the issuer's subject key identifier, which links
 * the certificate into its chain.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph.Vertices;
using System;

namespace Torrinix.Authentication.Certificates;

[AddTypeDiscriminator]
public interface ICertificate : IVertex
{
	string AuthorityKeyIdentifier { get; }

	string Cer { get; }

	string Subject { get; }

	string SubjectKeyIdentifier { get; }

	string Thumbprint { get; }

	DateTimeOffset NotAfter { get; }

	DateTimeOffset NotBefore { get; }
}
