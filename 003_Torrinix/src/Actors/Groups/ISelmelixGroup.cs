namespace Torrinix.Actors.Groups;

/// <summary>
/// A Selmelix group vertex.
/// </summary>
public interface ISelmelixGroup : IVirtualActorGroup
{
    long? CreationDate { get; }

    bool? IsDefault { get; }
}
