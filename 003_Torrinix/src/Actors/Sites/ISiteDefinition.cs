/*
 * Site actor definition with a geo encoding and an optional area. Its unit is a separate nullable
 * value, so either one can be present alone.
 */
using Torrinix.GeoEncoding;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Sites;

public interface ISiteDefinition : IVirtualActorDefinition, IGeoEncoded
{
	[JsonPropertyName("area")]
	double? Area { get; }

	[JsonPropertyName("unitOfArea")]
	UnitOfArea? UnitOfArea { get; }
}
