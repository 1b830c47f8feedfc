using Torrinix.Graph;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.SigningAuthorities;

/// <summary>
/// Represents the definition of a signing authority.
/// </summary>
public interface ISigningAuthorityDefinition : IVirtualActorDefinition
{
    /// <summary>
    /// Gets the designation, or name, of the signing authority.
    /// </summary>
    string? Designation { get; }
}
