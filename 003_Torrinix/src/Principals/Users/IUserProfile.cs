/*
 * Serializable contract for a user's profile settings. Most members are nullable, so consumers
 * must handle missing values.
 */
using Torrinix.Graph;

namespace Torrinix.Principals.Users;

public interface IUserProfile : IGraphSerializable
{
    /// <summary>
    /// Gets the app-enabled features.
    /// </summary>
    IReadOnlyList<Features> ActiveFeatures { get; }
    
    string? SelmelixDeviceId { get; }
    string DisplayName { get; }
    string? EmailAddress { get; }
    bool? IsTester { get; }
    string? Language { get; }
    DateTimeOffset? MobileTermsAcceptanceDate { get; }
    string? ResidentialSiteId { get; }
    /// <summary>
    /// This is a plain string, not the UnitOfMeasurement enum, so its values are not limited to
    /// that enum's members.
    /// </summary>
    string? UnitOfMeasurement { get; }

    bool? UserAcceptedMobileTerms { get; }
    bool UserCompletedConfigurationWizard { get; }
    string? UserId { get; }
}
