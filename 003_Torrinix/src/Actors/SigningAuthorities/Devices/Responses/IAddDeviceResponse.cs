/*
 * Defines the read-only shape of an add-device result: one device, serialized under the JSON name
 * "device".
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.SigningAuthorities.Devices.Responses;

public interface IAddDeviceResponse : IGraphSerializable
{
	[JsonPropertyName("device")]
	ISelmelixDevice Device { get; }
}
