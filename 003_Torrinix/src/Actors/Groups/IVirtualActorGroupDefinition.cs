namespace Torrinix.Actors.Groups;

/// <summary>
/// The create payload of a virtual actor group.
/// </summary>
public interface IVirtualActorGroupDefinition : IVirtualActorDefinition
{
}
