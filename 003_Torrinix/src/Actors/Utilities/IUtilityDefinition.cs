using Torrinix.GeoEncoding;

namespace Torrinix.Actors.Utilities;

/// <summary>
/// The create payload of a utility.
/// </summary>
public interface IUtilityDefinition : IVirtualActorDefinition, IGeoEncoded
{
}
