/*
 * Holds one device for display: identity, model, firmware, location, time zone, state and status
 * text. It derives a display model name and formatted date and time strings from the last-update
 * timestamp.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.AdminPortal.Models
{
    [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "matches k8s model")]
    [SuppressMessage("ReSharper", "IdentifierTypo", Justification = "matches k8s model")]
    [SuppressMessage("ReSharper", "StringLiteralTypo", Justification = "matches k8s model")]
    [SuppressMessage("ReSharper", "UnusedMember.Global", Justification = "deserialized with System.Text.Json")]
    public class Device
    {
        private const string AraDigitalTwin = "Ara Digital Twin";
        public GeoPosition GeoPosition { get; set; }
        public Guid Id { get; set; }
        public string Info { get; set; }
        /// <summary>
        /// Both strings are formatted with the current culture, so month names and the AM/PM marker
        /// follow it. "d" and "h" drop leading zeros. A null timestamp gives empty strings.
        /// </summary>
        public string LastUpdateDate => LastUpdateDateTimeUtc?.ToString("d MMM yyyy") ?? string.Empty;
        public string LastUpdateTime => LastUpdateDateTimeUtc?.ToString("h:mm tt") ?? string.Empty;
        public DateTime? LastUpdateDateTimeUtc { get; set; }
        public string FirmwareVersion { get; set; } = string.Empty;
        public string Location { get; set; } = string.Empty;
        public DeviceModel Model { get; set; }
        /// <summary>
        /// Only Ara is mapped to a display name; every other model shows its enum name.
        /// </summary>
        public string SelmelixModel => Model == DeviceModel.Ara ? AraDigitalTwin : Model.ToString();
        public string PostalCode { get; set; }
        public string SerialNumber { get; set; } = string.Empty;
        public ItemState State { get; set; }
        public string Status { get; set; }
        public string StatusColor { get; set; }
        public string SubStatus { get; set; }
        /// <summary>
        /// The default is an IANA time-zone id, not a Windows id.
        /// </summary>
        public string TimeZone { get; set; } = "America/Toronto";
        public string TimeZoneAbbr { get; set; }
    }
}
