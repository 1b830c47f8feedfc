namespace Torrinix.Actors.Applications.TorrinixApplications;

/// <summary>
/// A Torrinix application vertex.
/// </summary>
public interface ITorrinixApplication : IApplication, ITorrinixApplicationDefinition
{
}
