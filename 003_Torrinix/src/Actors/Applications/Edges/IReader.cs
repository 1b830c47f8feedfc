namespace Torrinix.Actors.Applications.Edges;

/// <summary>
/// A claim edge that grants the reader role of an application.
/// </summary>
[AddTypeDiscriminator]
public interface IReader : IApplicationRole
{
}
