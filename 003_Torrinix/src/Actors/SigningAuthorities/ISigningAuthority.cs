namespace Torrinix.Actors.SigningAuthorities;

/// <summary>
/// A signing authority vertex.
/// </summary>
public interface ISigningAuthority : IVirtualActor, ISigningAuthorityDefinition
{
}
