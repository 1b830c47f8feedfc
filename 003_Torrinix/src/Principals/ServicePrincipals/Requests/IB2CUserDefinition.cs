using Torrinix.CodeGeneration;
using Torrinix.Graph;

namespace Torrinix.Principals.ServicePrincipals.Requests;

/// <summary>
/// Represents a request to create a B2C user.
/// </summary>
public interface IB2CUserDefinition : IGraphSerializable
{
    /// <summary>
    /// Gets the display name of the user.
    /// </summary>
    string DisplayName { get; }

    /// <summary>
    /// Gets the email address of the user.
    /// </summary>
    string EmailAddress { get; }

    /// <summary>
    /// Gets a value indicating whether the user must change their password on the next sign-in.
    /// </summary>
    bool ForceChangePasswordNextSignIn { get; }

    /// <summary>
    /// Gets the given name of the user.
    /// </summary>
    string GivenName { get; }

    /// <summary>
    /// Gets the password of the user.
    /// </summary>
    [IsSensitive]
    string Password { get; }

    /// <summary>
    /// Gets the surname of the user.
    /// </summary>
    string Surname { get; }
}
