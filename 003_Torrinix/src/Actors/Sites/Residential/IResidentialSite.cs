namespace Torrinix.Actors.Sites.Residential;

/// <summary>
/// A residential site vertex.
/// </summary>
public interface IResidentialSite : ISite
{
}
