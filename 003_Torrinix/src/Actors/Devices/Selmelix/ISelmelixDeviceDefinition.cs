/*
 * Selmelix device definition that joins the edge-device, virtual-actor and geo-encoded contracts.
 * It adds control statuses, device and subsystem status, event availability schedules, firmware,
 * boot and log dates, log level, model, serial number and simulation or mock-data flags.
 */
using Torrinix.Actors.Configuration;
using Torrinix.CodeGeneration;
using Torrinix.GeoEncoding;
using Torrinix.Graph;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Torrinix.Actors.Devices.Selmelix
{
	[GenerateInterface]
    public partial interface ISelmelixDeviceDefinition : IEdgeDeviceDefinition, IVirtualActorDefinition, IGeoEncoded
    {
        /// <summary>
        /// One status entry per listed control, each naming its control by ControlId.
        /// </summary>
        [JsonPropertyName("activeControlStatus")]
        IReadOnlyList<ISelmelixControlStatus> ActiveControlStatus { get; }

        /// <summary>
        /// Color is a plain string here, bound to the JSON key color.
        /// </summary>
        [JsonPropertyName("color")]
        string Color { get; }

        /// <summary>
        /// The "status" key holds the whole ISelmelixDeviceStatus object, which has its own
        /// "status" key for the DeviceStatus enum.
        /// </summary>
        [JsonPropertyName("status")]
        ISelmelixDeviceStatus DeviceStatus { get; }
        /// <summary>
        /// Availability and unavailability schedules for events.
        /// </summary>
        ISelmelixEventAvailability EventAvailability { get; }
        IFirmwareDefinition Firmware { get; }
        /// <summary>
        /// Nullable flags marking a simulated device.
        /// </summary>
        bool? IsSim { get; }

        /// <summary>
        /// Boot and log-retrieval dates are nullable longs under the keys bootDate and logDate.
        /// </summary>
        [JsonPropertyName("bootDate")]
        long? LastBootDate { get; }

        [JsonPropertyName("logDate")]
        long? LastLogRetrievalDate { get; }

        /// <summary>
        /// Non-nullable unsigned log level.
        /// </summary>
        [JsonPropertyName("logLevel")]
        uint LogLevel { get; }

        /// <summary>
        /// Nullable, so a definition may leave the device model unset.
        /// </summary>
        [JsonPropertyName("model")]
        DeviceModel? Model { get; }

        /// <summary>
        /// Optional numeric passcode.
        /// </summary>
        int? Passcode { get; }

        [JsonPropertyName("serialNumber")]
        string SerialNumber { get; }

        /// <summary>
        /// Non-nullable, unlike most optional settings in this definition.
        /// </summary>
        [JsonPropertyName("transactionUpdateDefaultFrequencySec")]
        int TransactionUpdateDefaultFrequencySec { get; }

        /// <summary>
        /// Nullable flag that turns on mock data.
        /// </summary>
        bool? UseMockData { get; }
    }
}
