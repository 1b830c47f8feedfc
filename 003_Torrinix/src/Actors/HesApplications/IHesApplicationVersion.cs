namespace Torrinix.Actors.HesApplications;

/// <summary>
/// A HES application version vertex.
/// </summary>
public interface IHesApplicationVersion : IVirtualActor, IHesApplicationVersionDefinition
{
}
