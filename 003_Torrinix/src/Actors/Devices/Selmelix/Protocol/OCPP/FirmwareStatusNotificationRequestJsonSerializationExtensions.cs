/*
 * Gives FirmwareStatusNotificationRequest its JSON support: the internal constructor reads both
 * properties from an object element, and ToJson writes them as bare properties into an object the
 * caller has started.
 */
using System.Text.Json;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    public sealed partial record FirmwareStatusNotificationRequest
    {
        internal FirmwareStatusNotificationRequest(JsonElement json)
        {
            RequestId = json.GetInt64("requestId");
            Status = json.GetFirmwareStatus("status");
        }
        public void ToJson(Utf8JsonWriter writer)
        {
            writer.WriteInt64("requestId", RequestId);
            writer.WriteStringEnum("status", Status);
        }
    }
}
