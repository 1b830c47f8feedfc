/*
 * Records one application's install on the portal side: which version is installed, its trial
 * window, its price and a status that the Is flags translate into UI states.
 */
using System;
using Torrinix.Actors.HesApplications;

namespace Torrinix.AdminPortal.Models
{
    public class AppInstallation
    {
        public Guid ApplicationId { get; set; }
        public Guid Id { get; set; }
        /// <summary>
        /// MinValue and MaxValue stand for "not set", so an unset trial end never passes.
        /// </summary>
        public DateTimeOffset InstalledDateTime { get; set; } = DateTimeOffset.MinValue;
        public bool IsInstalled { get; set; }
        /// <summary>
        /// Two statuses count as pending: the request itself and its dispatch to devices.
        /// </summary>
        public bool IsPending => Status == ApplicationStatus.Pending || Status == ApplicationStatus.SendInstallationToDevices;
        public bool IsInstalling => Status == ApplicationStatus.WaitingDeploymentReports;
        public bool IsUninstalling => Status == ApplicationStatus.DeviceUninstallationProcessing;
        public bool IsSuspended => Status == ApplicationStatus.DeviceSuspended;
        public double Price { get; set; }
        public DateTimeOffset TrialEndDateUtc { get; set; } = DateTimeOffset.MaxValue;
        public DateTimeOffset TrialStartDateUtc { get; set; } = DateTimeOffset.MinValue;
        public ApplicationStatus Status { get; set; }
        public Guid VersionId { get; set; }
        public DateTimeOffset UninstalledDateTime { get; set; } = DateTimeOffset.MinValue;
    }
}
