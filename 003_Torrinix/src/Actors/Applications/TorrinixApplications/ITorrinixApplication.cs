namespace Torrinix.Actors.Applications.TorrinixApplications;

/// <summary>
/// A Torrinix application vertex.
/// </summary>
[AddTypeDiscriminator]
public interface ITorrinixApplication : IApplication, ITorrinixApplicationDefinition
{
}
