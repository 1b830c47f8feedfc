namespace Torrinix.Actors;


/// <summary>
/// Defines the contract for a builder that constructs and configures virtual actors.
/// </summary>
public interface IVirtualActorBuilder
{
    /// <summary>
    /// Sets the description of the virtual actor.
    /// </summary>
    /// <param name="description">The description to assign to the virtual actor.</param>
    /// <returns>The builder instance for method chaining.</returns>
    IVirtualActorBuilder WithDescription(string description);

    /// <summary>
    /// Sets the tags of the virtual actor.
    /// </summary>
    /// <param name="tags">The tags to assign to the virtual actor.</param>
    /// <returns>The builder instance for method chaining.</returns>
    IVirtualActorBuilder WithTags(params string[] tags);
}
