/*
 * Holds a tariff's name, utility and optional structure text as an immutable record, and converts
 * it to and from JSON and XML under the IEEE 2030.5 namespace URN. The internal JsonElement and
 * XmlElement constructors are the read side and are reached through the companion serializer
 * extension classes, while ToJson and ToXmlAsync are the write side. Both sides use the same three
 * literal keys, "name", "tariff" and "utility". A rename must therefore be made in the readers,
 * the writers and the property attributes together.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
    [XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "DeviceTariffDefinition")]
    public sealed record DeviceTariffDefinition
        : IDeviceTariffDefinition
    {
        /// <summary>
        /// Parameter order puts utility before the optional tariffStructure, unlike the property
        /// order. tariffStructure defaults to null, and neither required string is checked for null
        /// here.
        /// </summary>
        public DeviceTariffDefinition
        (
            string tariffName,
            string utility,
            string? tariffStructure = default
        )
        {
            TariffName = tariffName;
            TariffStructure = tariffStructure;
            Utility = utility;
        }

        internal DeviceTariffDefinition(JsonElement json)
        {
            TariffName
                = json.GetString("name");

            // Only the tariff field is read with the Try variant, matching its nullable property;
            // name and utility go through the required readers.
            TariffStructure
                = json.TryGetString("tariff");

            Utility
                = json.GetString("utility");
        }

        internal DeviceTariffDefinition(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr)
        {
            TariffName
                = xmlElement.GetStringFromElement(propertyName: "name", defaultPrefix, nsmgr);

            TariffStructure
                = xmlElement.TryGetStringFromElement(propertyName: "tariff", defaultPrefix, nsmgr);

            Utility
                = xmlElement.GetStringFromElement(propertyName: "utility", defaultPrefix, nsmgr);
        }

        public void ToJson(Utf8JsonWriter writer)
        {
            writer.WriteString("name", TariffName);
            // The tariff value is nullable, so it goes through the Safe writer rather than
            // WriteString like the two required fields.
            writer.SafeWriteString("tariff", TariffStructure);
            writer.WriteString("utility", Utility);
        }

        /// <summary>
        /// Attributes are written before child elements because an XmlWriter accepts attributes
        /// only directly after a start element. The element itself carries no prefix and uses the
        /// 2030.5 namespace.
        /// </summary>
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(default, "DeviceTariffDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// This type has no XML attributes, so the method returns the default completed ValueTask
        /// without allocating.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return ValueTask.CompletedTask;
        }

        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.WriteStringToElementAsync("name", default, default, TariffName).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync("tariff", default, default, TariffStructure).ConfigureAwait(false);
            await writer.WriteStringToElementAsync("utility", default, default, Utility).ConfigureAwait(false);
        }

        [JsonPropertyName("name")]
        [XmlElement("name")]
        public string TariffName { get; init; }

        [JsonPropertyName("tariff")]
        [XmlElement("tariff")]
        public string? TariffStructure { get; init; }

        [JsonPropertyName("utility")]
        [XmlElement("utility")]
        public string Utility { get; init; }
    }
}
