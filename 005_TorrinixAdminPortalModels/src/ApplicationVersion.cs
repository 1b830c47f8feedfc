/*
 * Describes one release of an application: its supported models, its requirements, its price and
 * an optional trial. The two trial methods turn the trial's number and period into start and end
 * times from a given start.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Torrinix.Actors.HesApplications;

namespace Torrinix.AdminPortal.Models
{
    [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "matches k8s model")]
    [SuppressMessage("ReSharper", "IdentifierTypo", Justification = "matches k8s model")]
    [SuppressMessage("ReSharper", "StringLiteralTypo", Justification = "matches k8s model")]
    [SuppressMessage("ReSharper", "UnusedMember.Global", Justification = "deserialized with System.Text.Json")]
    public class ApplicationVersion
    {
        public Guid ApplicationId { get; set; }
        public List<string> SelmelixModelsSupport { get; set; } = new();
        public List<string> FirmwareRequirments { get; set; } = new();
        public List<string> HardwareRequirments { get; set; } = new();
        public Guid Id { get; set; } = Guid.Empty;
        /// <summary>
        /// Joins the supported models, so ["R16", "R16Plus"] gives "R16, R16Plus" and an empty list
        /// gives an empty string.
        /// </summary>
        public string? Model => string.Join(", ", SelmelixModelsSupport);
        public double Price { get; set; }
        public DateTimeOffset ReleaseDate { get; set; }
        public List<string> SoftwareRequirements { get; set; } = new();
        public Trial? Trial { get; set; }
        public string VersionNumber { get; set; } = string.Empty;
        /// <summary>
        /// Returns null unless the trial has both a number and a known period. Weeks are turned
        /// into days, so Number 2 with Weeks adds 14 days. AddMonths and AddYears clamp to the end
        /// of a shorter month.
        /// </summary>
        public DateTimeOffset? TrialEndTime(DateTimeOffset startTime)
        {
            return Trial switch
            {
                null => null,
                { Number: null } => null,
                { Period: null } => null,
                { Period: Periods.Days } => startTime.AddDays(Trial.Number!.Value),
                { Period: Periods.Months } => startTime.AddMonths(Trial.Number!.Value),
                { Period: Periods.Years } => startTime.AddYears(Trial.Number!.Value),
                { Period: Periods.Weeks } => startTime.AddDays(Trial.Number!.Value * 7),
                _ => null,
            };
        }
        /// <summary>
        /// Returns the given start unchanged whenever Number and Period are both set. It does not
        /// check the period's value, so a period that TrialEndTime does not handle still gets a
        /// start but no end.
        /// </summary>
        public DateTimeOffset? TrialStartTime(DateTimeOffset startTime)
        {
            return Trial switch
            {
                null => null,
                { Number: null } => null,
                { Period: null } => null,
                _ => startTime,
            };
        }
    }
}
