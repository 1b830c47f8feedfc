namespace Torrinix.Actors.Applications;

/// <summary>
/// An application vertex.
/// </summary>
public interface IApplication : IVirtualActor, IApplicationDefinition
{
}
