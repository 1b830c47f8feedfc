/*
 * Declares the two init-only data properties of FirmwareStatusNotificationRequest, using the same
 * names for XML elements and JSON properties; the other partial files read and write them.
 */
using System;
using System.Text.Json;
using System.Xml.Serialization;
using Torrinix.Graph;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    public sealed partial record FirmwareStatusNotificationRequest
    {
        [XmlElement("requestId")]
        [JsonPropertyName("requestId")]
        public Int64 RequestId { get; init; }
        [XmlElement("status")]
        [JsonPropertyName("status")]
        public FirmwareStatus Status { get; init; }
    }
}
