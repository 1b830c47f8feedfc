/*
 * Serializable configuration entry with an id, an installed flag stored under the JSON key
 * "installed", and nullable sync and removal flags.
 */
using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Configuration;

[GenerateInterface]
public interface IConfiguration : IGraphSerializable
{
	Guid Id { get; }

	[JsonPropertyName("installed")]
	bool IsInstalled { get; }

	bool? IsSynced { get; }
	bool? IsRemoved { get; }
}
