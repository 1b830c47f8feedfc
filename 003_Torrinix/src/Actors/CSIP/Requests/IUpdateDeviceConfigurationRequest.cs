/*
 * Declares the contract for a device configuration update, a device identifier plus a read-only
 * list of mirror usage point configurations, and names the concrete record for XmlSerializer.
 */
using Torrinix.Graph;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.CSIP.Requests
{
    /// <summary>
    /// A request to update the mirror usage point configuration of a device.
    /// </summary>
    [XmlInclude(typeof(UpdateDeviceConfigurationRequest))]
    public interface IUpdateDeviceConfigurationRequest : IGraphSerializable
    {
        /// <summary>
        /// The name deviceId is used in both XML and JSON, the same name the concrete record
        /// writes.
        /// </summary>
        [XmlElement("deviceId")]
        [JsonPropertyName("deviceId")]
        Guid DeviceId { get; }

        [XmlElement("mirrorUsagePoints")]
        [JsonPropertyName("mirrorUsagePoints")]
        IReadOnlyList<IMirrorUsagePointConfiguration> MirrorUsagePoints { get; }
    }
}
