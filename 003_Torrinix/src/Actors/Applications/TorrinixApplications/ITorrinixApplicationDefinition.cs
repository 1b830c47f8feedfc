namespace Torrinix.Actors.Applications.TorrinixApplications;

/// <summary>
/// The create payload of a Torrinix application.
/// </summary>
public interface ITorrinixApplicationDefinition : IApplicationDefinition
{
}
