namespace Torrinix.Actors.Applications.Edges;

/// <summary>
/// A claim edge that grants the administrator role of an application.
/// </summary>
[AddTypeDiscriminator]
public interface IAdministrator : IApplicationRole
{
}
