/*
 * Reads the response's status from a JSON object's "status" property and writes it back under the
 * same name as a string enum.
 */
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
#pragma warning disable CS0102

    public sealed partial record SelmelixLoadForecastResultResponse
        
    {
        internal SelmelixLoadForecastResultResponse(JsonElement json) : this(
            status: json.GetLoadForecastResultResponseStatus("status"))
        { }

        public void ToJson(System.Text.Json.Utf8JsonWriter writer)
        {
            writer.WriteStringEnum("status", this.Status);
        }
    }
}
