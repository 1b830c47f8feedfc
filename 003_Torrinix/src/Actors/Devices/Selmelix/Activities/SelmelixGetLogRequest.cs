/*
 * Holds one optional name, read from arguments, a JSON element or an XML element. It is written
 * back as JSON or as an XML element in the 2030.5 namespace.
 */
using System;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Activities
{
    /// <summary>
    /// Request model for fetching a charger log. It has the same shape as
    /// SelmelixActivityLogGetRequest but a different XML type name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixGetLogRequest")]
    public sealed record SelmelixGetLogRequest : ISelmelixGetLogRequest
    {
        public SelmelixGetLogRequest(
            string? name = null
        )
        {
            Name = name;

        }

        /// <summary>
        /// Internal, so JSON input comes in through the extension readers; only "name" is read.
        /// </summary>
        internal SelmelixGetLogRequest(System.Text.Json.JsonElement json)
        {
            Name = Torrinix.Text.Json.JsonElementExtensions.TryGetString(json, "name");

        }

        /// <summary>
        /// Expects a non-null manager that can resolve defaultPrefix for the "name" child.
        /// </summary>
        internal SelmelixGetLogRequest(
            System.Xml.XmlElement xmlElement,
            string? defaultPrefix,
            System.Xml.XmlNamespaceManager nsmgr
        )
        {
            Name = System.Xml.Serialization.XmlElementExtensions.TryGetStringFromElement(xmlElement, "name", defaultPrefix, nsmgr);

        }

        /// <inheritdoc />
        public void ToJson(Utf8JsonWriter writer)
        {
            // Writes only the name, matching the single property the JSON constructor reads.
            writer.SafeWriteString("name", Name);

        }

        /// <inheritdoc />
        public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            // The steps run start, attributes, elements, end. An XmlWriter needs attributes before
            // any child content, so this order is required.
            await writer.WriteStartElementAsync(null, "SelmelixGetLogRequest",
                    "urn:ieee:std:2030.5:ns")
                .ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer)
                .ConfigureAwait(false);
            await WriteXmlElementsAsync(writer)
                .ConfigureAwait(false);
            await writer.WriteEndElementAsync()
                .ConfigureAwait(false);
        }

        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            // Returns a completed ValueTask because the record has no attributes to write.
            return default;
        }

        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.SafeWriteStringToElementAsync("name", null, null, Name)
                .ConfigureAwait(false);
        }

        [System.Xml.Serialization.XmlElementAttribute("name")]
        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string? Name { get; init; }
    }
}
