namespace Torrinix.Actors.Applications.Edges;

/// <summary>
/// A claim edge that grants the contributor role of an application.
/// </summary>
[AddTypeDiscriminator]
public interface IContributor : IApplicationRole
{
}
