/*
 * Holds one tariff rate, a decimal price paired with an integer start value, and moves it between
 * JSON, XML and object form. The two internal constructors read the child properties "price" and
 * "startValue". ToJson and WriteXmlElementsAsync write the same two names back, so output from
 * either path can be read by the matching constructor.
 */
using System;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Text.Json;
using System.Xml;
using System.Threading.Tasks;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications
{
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "EnergyTariffRate")]
    public sealed record EnergyTariffRate : IEnergyTariffRate
    {
        
        public EnergyTariffRate(decimal price, int startValue)
        {
            this.Price = price;
            this.StartValue = startValue;
        }

        /// <summary>
        /// The element must be the rate object itself, not its parent, because both fields are read
        /// directly from it.
        /// </summary>
        internal EnergyTariffRate(JsonElement json)
        {
            Price = json.GetDecimal("price");
            StartValue = json.GetInt32("startValue");
        }

        internal EnergyTariffRate(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            Price = xmlElement.GetDecimalFromElement("price", defaultPrefix, nsmgr);
            StartValue = xmlElement.GetInt32FromElement("startValue", defaultPrefix, nsmgr);
        }

        /// <summary>
        /// Writes only the two properties and no start or end object, so the caller must already
        /// have an object open in the writer.
        /// </summary>
        public void ToJson(Utf8JsonWriter writer)
        {
            writer.WriteDecimal("price", Price);
            writer.WriteInt32("startValue", StartValue);
        }

        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The wrapper element carries the 2030.5 namespace. Attributes are written before
            // children because an XmlWriter cannot add attributes once child content has started.
            await writer.WriteStartElementAsync(null, "EnergyTariffRate", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Writes nothing, since a rate has no XML attributes.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return ValueTask.CompletedTask;
        }

        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.WriteDecimalToElementAsync("price", null, null, Price).ConfigureAwait(false);
            await writer.WriteInt32ToElementAsync("startValue", null, null, StartValue).ConfigureAwait(false);
        }

        [JsonPropertyName("price")]
        [XmlElement("price")]
        public decimal Price
        {
            get;
            init;
        }

        [JsonPropertyName("startValue")]
        [XmlElement("startValue")]
        public int StartValue
        {
            get;
            init;
        }
    }
}
