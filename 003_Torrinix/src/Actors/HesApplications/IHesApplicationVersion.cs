namespace Torrinix.Actors.HesApplications;

/// <summary>
/// A HES application version vertex.
/// </summary>
[AddTypeDiscriminator]
public interface IHesApplicationVersion : IVirtualActor, IHesApplicationVersionDefinition
{
}
