using Torrinix.GeoEncoding;

namespace Torrinix.Actors.Sites;

/// <summary>
/// A site vertex.
/// </summary>
public interface ISite : IVirtualActor, IGeoEncoded
{
    double? Area { get; }

    UnitOfArea? UnitOfArea { get; }
}
