/*
 * Checks whether a HES application installation can be enrolled for DER flexibility, and builds
 * updated copies of installation state for install and uninstall. The record `with` expressions
 * return new values and leave the inputs unchanged. Each update method reads `UtcNow` once, so
 * every date set in one call is identical.
 */
using Torrinix.Actors.Configuration;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.HesApplications.Configurations;

namespace Torrinix.Actors.Devices.Selmelix.Extensions;

public static class SelmelixDeviceApplicationExtension
{
    /// <summary>
    /// The method has no path that returns `false`. Reaching the end means none of the three guards
    /// fired.
    /// </summary>
    public static bool IsValidDerEnrollment(HesApplicationInstallation appHesInstallation)
    {
        Guard.Throw.ArgumentNullException(appHesInstallation == null, $"Installation {appHesInstallation?.Id} not found.");
        Guard.Throw.ArgumentException(appHesInstallation.Status != ApplicationStatus.Installed, $"Cannot enrolled a not installed version {appHesInstallation.VersionId}.");
        // If `Definition` is null, `?.` gives a null `Type`, which is not equal to
        // `DerFlexibility`, so this guard fires for that case too.
        Guard.Throw.ArgumentException(appHesInstallation.Configuration.Definition?.Type != HesApplicationType.DerFlexibility, $"Application type {appHesInstallation.Configuration.Definition?.Type} cannot be enrolled.");
        return true;
    }

    public static IApplicationConfigurationDefinition UpdateToInstallState(this IApplicationConfigurationDefinition definition)
    {
        if (definition is DerFlexibilityAppConfigurationDefinition flexApp)
        {
            DateTimeOffset updateTime = DateTimeOffset.UtcNow;
            return flexApp with
            {
                HesAccessState = HesAccessStates.Pending,
                EnrollmentState = EnrollmentState.Pending,
                HesAccessStateLastUpdatedDate = updateTime,
                EnrollmentStateLastUpdatedDate = updateTime
            };
        }
        // Definitions of any other type come back as the same instance, without any state change.
        return definition;
    }

    public static HesApplicationInstallation UpdateToUninstallState(this HesApplicationInstallation installation)
    {
        DateTimeOffset updateTime = DateTimeOffset.UtcNow;
        ApplicationConfiguration configuration = (installation.Configuration as ApplicationConfiguration)!;
        // `IsInstalled` is cleared for every definition type. Only DER flexibility definitions
        // also get new states below.
        configuration = configuration with { IsInstalled = false };
        if (installation.Configuration.Definition is DerFlexibilityAppConfigurationDefinition flexDef)
        {
            // Unlike the install path, only the access-state date is refreshed here. The
            // enrollment-state date keeps its previous value.
            DerFlexibilityAppConfigurationDefinition newDef = flexDef with
            {
                HesAccessState = HesAccessStates.Uninstalled,
                EnrollmentState = EnrollmentState.Uninstalled,
                HesAccessStateLastUpdatedDate = updateTime

            };
            configuration = configuration with { Definition = newDef };
        }

        // The uninstall date and the access-state date share `updateTime`.
        return installation with
        {
            UninstallDate = updateTime,
            Status = ApplicationStatus.PendingUninstall,
            Configuration = configuration
        };
    }
}
