/*
 * Describes a solar panel as a graph vertex with a brand and a nominal kilowatt rating, layered
 * over whatever the Vertex base reads and writes. Each reader and writer calls the base first and
 * then handles the two fields. As a result, base content comes before brand and
 * nominalKilowattRating in both JSON and XML.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.SolarPanels
{
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SolarPanelMetadata")]
    public sealed record SolarPanelMetadata : Vertex, ISolarPanelMetadata
    {
        [JsonPropertyName("brand")]
        [XmlElement("brand")]
        public string Brand { get; init; }= null!;

        [JsonPropertyName("nominalKilowattRating")]
        [XmlElement("nominalKilowattRating")]
        public Double NominalKilowattRating { get; init; }= default;

        /// <summary>
        /// Fixed for the type and set by no constructor; SolarPanelMetadataController returns the
        /// same string.
        /// </summary>
        [JsonPropertyName("pk")]
        [XmlElement("pk")]
        public override string Type => "Actors/Devices/SolarPanels/SolarPanelMetadata";

        /// <summary>
        /// Record equality compares this contract, so a SolarPanelMetadata never equals a
        /// SolarPanelMetadataController even when every field matches.
        /// </summary>
        protected override System.Type EqualityContract => typeof(SolarPanelMetadata);
        public SolarPanelMetadata(
                                    string brand,
                                    Guid id,
                                    Double nominalKilowattRating
                                 ) : base(id) {
                                
            this.Brand = brand;
            
                                
            this.NominalKilowattRating = nominalKilowattRating;
            
        }

        /// <summary>
        /// The base constructor reads the vertex fields from the same object first; the Get helpers
        /// here match the non-nullable types of both fields.
        /// </summary>
        internal SolarPanelMetadata(JsonElement json) : base(json) {
           // Brand
           this.Brand = json.GetString("brand");
           // NominalKilowattRating
           this.NominalKilowattRating = json.GetDouble("nominalKilowattRating");
        }
        internal SolarPanelMetadata(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :base(xmlElement, defaultPrefix, nsmgr){
            // Brand
            this.Brand = xmlElement.GetStringFromElement("brand", defaultPrefix, nsmgr);
            // NominalKilowattRating
            this.NominalKilowattRating = xmlElement.GetDoubleFromElement("nominalKilowattRating", defaultPrefix, nsmgr);
        }

        /// <summary>
        /// Base fields go first into the object the caller has opened, followed by brand and
        /// nominalKilowattRating.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
            writer.WriteString("brand", this.Brand);
            writer.WriteDouble("nominalKilowattRating", this.NominalKilowattRating);
        }
        
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Opens a SolarPanelMetadata element in the 2030.5 namespace and fills it through the
            // virtual writers, so the override below places base elements ahead of brand and
            // nominalKilowattRating.
            await writer.WriteStartElementAsync(null, "SolarPanelMetadata", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
                 await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
                 await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
             await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteStringToElementAsync("brand", null ,null, this.Brand).ConfigureAwait(false);

              
            await writer.WriteDoubleToElementAsync("nominalKilowattRating", null ,null, this.NominalKilowattRating).ConfigureAwait(false);

            
        }
    }
}
