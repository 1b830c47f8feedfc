namespace Torrinix.Actors.Applications.ClientApplications;

/// <summary>
/// A Torrinix client application vertex.
/// </summary>
public interface ITorrinixClientApplication : IApplication, ITorrinixClientApplicationDefinition
{
}
