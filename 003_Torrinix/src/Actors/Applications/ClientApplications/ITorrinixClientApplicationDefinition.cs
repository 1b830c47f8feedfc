using System;

namespace Torrinix.Actors.Applications.ClientApplications;

using Torrinix.Actors.Authorization;

/// <summary>
/// Represents the core data that makes up a client application definition.
/// </summary>
public interface ITorrinixClientApplicationDefinition : IApplicationDefinition
{
    /// <summary>
    /// Gets the HES application identifier.
    /// </summary>
    Guid? HesApplicationId { get; }

    /// <summary>
    /// Gets a value indicating whether this instance is a single page application.
    /// </summary>
    bool IsSpa { get; }

    /// <summary>
    /// Gets a value indicating whether the client application requires permissions type.
    /// </summary>
    bool? RequiresApplicationPermissionsType { get; }

    /// <summary>
    /// Gets the role.
    /// </summary>
    RoleQualifier? Role { get; }
}
