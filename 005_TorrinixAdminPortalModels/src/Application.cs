/*
 * Describes a catalogue application and, through the optional Installation, its install state on
 * this portal. The status flags and the price read the installation when there is one and
 * otherwise fall back to defaults or to LatestVersion. InstalledVersion resolves the
 * installation's version id against LatestVersion and then HistoricalVersions, and Model builds
 * its display text from that result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.HesApplications;

namespace Torrinix.AdminPortal.Models
{
    [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "matches k8s model")]
    [SuppressMessage("ReSharper", "IdentifierTypo", Justification = "matches k8s model")]
    [SuppressMessage("ReSharper", "StringLiteralTypo", Justification = "matches k8s model")]
    [SuppressMessage("ReSharper", "UnusedMember.Global", Justification = "deserialized with System.Text.Json")]
    public sealed class Application
    {
        public CultureDescription AboutInfo { get; set; } = new("", "");
        public HesApplicationType AppType { get; set; } = HesApplicationType.AppWithUi;
        public Categories Catagory { get; set; } = Categories.Demos;
        private const string AraDigitalTwin = "Ara Digital Twin";

        public string Developer { get; set; } = "selmelix";
        public Dictionary<Guid, ApplicationVersion> HistoricalVersions { get; set; } = new();

        public Guid Id { get; set; } = Guid.Empty;
        public string Icon { get; set; } = string.Empty;

        public AppInstallation? Installation { get; set; }

        /// <summary>
        /// Every flag is false when Installation is null, and IsNew is then the only true one.
        /// </summary>
        public bool IsInstalled => Installation?.IsInstalled ?? false;
        public bool IsInstalling => Installation?.IsInstalling ?? false;
        public bool IsNew => Installation is null;
        public bool IsPending => Installation?.IsPending ?? false;
        public bool IsSuspended => Installation?.IsSuspended ?? false;
        public bool IsUninstalling => Installation?.IsUninstalling ?? false;
        public ApplicationVersion LatestVersion { get; set; } = new();
        public string Model
        {
            get
            {
                // ApplicationVersion.Model joins a list and so is never null; the ?? takes effect
                // only when no installed version is found. An empty model list gives an empty
                // string and leads to the default text below.
                var model = InstalledVersion()?.Model ?? LatestVersion.Model;
                if (string.IsNullOrEmpty(model))
                {
                    return $"{DeviceModel.R16}, {DeviceModel.R16Plus}";
                }

                // Replaces the Ara model name with its display name without regard to case, e.g.
                // "R16, ara" becomes "R16, Ara Digital Twin"; a longer name such as AraDigitalTwin stays.
                return Regex.Replace(model, $@"\b{DeviceModel.Ara}\b", AraDigitalTwin, RegexOptions.IgnoreCase);
            }
        }
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// An installation's price wins even when it is 0, so a free install does not show the
        /// catalogue price.
        /// </summary>
        public double Price => Installation?.Price ?? LatestVersion.Price;

        /// <summary>
        /// Returns the version named by Installation.VersionId, trying LatestVersion first and then
        /// the history. It returns null when there is no installation or the id is in neither
        /// place. It does not check IsInstalled.
        /// </summary>
        public ApplicationVersion? InstalledVersion()
        {
            if (Installation is not null)
            {
                if (Installation.VersionId == LatestVersion.Id)
                {
                    return LatestVersion;
                }

                if (HistoricalVersions.TryGetValue(Installation.VersionId, out var ver))
                {
                    return ver;
                }
            }

            return null;
        }
    }
}
