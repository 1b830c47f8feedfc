namespace Torrinix.Actors.Applications.Edges;

/// <summary>
/// A claim edge that grants the valid user role of an application.
/// </summary>
[AddTypeDiscriminator]
public interface IValidUser : IApplicationRole
{
}
