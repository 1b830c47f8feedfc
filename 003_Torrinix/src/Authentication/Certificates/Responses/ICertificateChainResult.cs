/*
 * Result carrying a certificate chain as one string, serialized under the JSON name "cer".
 */
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Authentication.Certificates.Responses;

public interface ICertificateChainResult : IGraphSerializable
{
	[JsonPropertyName("cer")]
	string CertificateChain { get; }
}
