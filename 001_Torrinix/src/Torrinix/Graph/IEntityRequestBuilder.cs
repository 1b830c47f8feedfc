namespace Torrinix.Graph;

/// <summary>
/// The request builder of a single entity; adds no members.
/// </summary>
public interface IEntityRequestBuilder : IBaseRequestBuilder
{
}
