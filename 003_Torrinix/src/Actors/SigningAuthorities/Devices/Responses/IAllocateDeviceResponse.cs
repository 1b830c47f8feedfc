/*
 * Response carrying a certificate chain as one string, serialized under the short JSON name "cer".
 */
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.SigningAuthorities.Devices.Responses;

public interface IAllocateDeviceResponse : IGraphSerializable
{
	[JsonPropertyName("cer")]
	string CertificateChain { get; }
}
