namespace Torrinix.Actors.Groups;

/// <summary>
/// A Selmelix group vertex.
/// </summary>
[AddTypeDiscriminator]
public interface ISelmelixGroup : IVirtualActorGroup
{
    long? CreationDate { get; }

    bool? IsDefault { get; }
}
