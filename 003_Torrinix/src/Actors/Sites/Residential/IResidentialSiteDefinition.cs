namespace Torrinix.Actors.Sites.Residential;

/// <summary>
/// The create payload of a residential site.
/// </summary>
public interface IResidentialSiteDefinition : ISiteDefinition
{
}
