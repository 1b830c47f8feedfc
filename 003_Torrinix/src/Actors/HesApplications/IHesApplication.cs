namespace Torrinix.Actors.HesApplications;

/// <summary>
/// A HES application vertex.
/// </summary>
[AddTypeDiscriminator]
public interface IHesApplication : IVirtualActor, IHesApplicationDefinition
{
}
