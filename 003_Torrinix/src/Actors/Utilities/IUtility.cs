using Torrinix.GeoEncoding;

namespace Torrinix.Actors.Utilities;

/// <summary>
/// A utility vertex.
/// </summary>
public interface IUtility : IVirtualActor, IGeoEncoded
{
}
