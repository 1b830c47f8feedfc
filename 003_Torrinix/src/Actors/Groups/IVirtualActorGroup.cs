namespace Torrinix.Actors.Groups;

/// <summary>
/// A vertex that groups actors.
/// </summary>
public interface IVirtualActorGroup : IVirtualActor
{
}
