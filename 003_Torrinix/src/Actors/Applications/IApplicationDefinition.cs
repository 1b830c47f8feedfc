namespace Torrinix.Actors.Applications;

/// <summary>
/// The create payload of an application.
/// </summary>
public interface IApplicationDefinition : IVirtualActorDefinition
{
}
