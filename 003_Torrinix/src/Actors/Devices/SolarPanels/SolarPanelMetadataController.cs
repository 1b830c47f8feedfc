/*
 * Carries the same brand and nominal kilowatt rating as SolarPanelMetadata, but on a
 * VertexController base and for JSON only. It is built from a JsonElement by an internal
 * constructor and written back by ToJson, which puts the base fields before its own two.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.SolarPanels
{
    public sealed record SolarPanelMetadataController : VertexController, ISolarPanelMetadata
    {
        [JsonPropertyName("brand")]
        [XmlElement("brand")]
        public string Brand { get; init; }= null!;

        [JsonPropertyName("nominalKilowattRating")]
        [XmlElement("nominalKilowattRating")]
        public Double NominalKilowattRating { get; init; }= default;

        [JsonPropertyName("pk")]
        [XmlElement("pk")]
        public override string Type => "Actors/Devices/SolarPanels/SolarPanelMetadata";

        /// <summary>
        /// Gives this record its own equality contract, while Type still reports the
        /// SolarPanelMetadata path.
        /// </summary>
        protected override System.Type EqualityContract => typeof(SolarPanelMetadataController);

        internal SolarPanelMetadataController(JsonElement json) : base(json) {
            // Brand
            this.Brand = json.GetString("brand");
           // NominalKilowattRating
           this.NominalKilowattRating = json.GetDouble("nominalKilowattRating");
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
            writer.WriteString("brand", this.Brand);
            writer.WriteDouble("nominalKilowattRating", this.NominalKilowattRating);

        }
    }
}
