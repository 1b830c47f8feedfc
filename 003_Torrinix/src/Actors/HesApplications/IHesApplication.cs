namespace Torrinix.Actors.HesApplications;

/// <summary>
/// A HES application vertex.
/// </summary>
public interface IHesApplication : IVirtualActor, IHesApplicationDefinition
{
}
