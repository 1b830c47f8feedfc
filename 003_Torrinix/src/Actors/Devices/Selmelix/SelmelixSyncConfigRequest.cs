/*
 * Carries a sync-config request whose single field, an optional name, is read from and written to
 * JSON and XML. Name is read with the Try helpers and written with the Safe helpers, so the
 * request can be built and serialized when no name is given.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using System;

namespace Torrinix.Actors.Devices.Selmelix
{
    [XmlType("SelmelixSyncConfigRequest", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record SelmelixSyncConfigRequest
        : ISelmelixSyncConfigRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        /// <summary>
        /// The parameter defaults to null, so new SelmelixSyncConfigRequest() is a valid request
        /// with no name.
        /// </summary>
        public SelmelixSyncConfigRequest(string? name = null)
        {
            Name = name;
        }

        internal SelmelixSyncConfigRequest(JsonElement json)
        {
            Name = JsonElementExtensions.TryGetString(json, "name");
        }

        internal SelmelixSyncConfigRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            Name = XmlElementExtensions.TryGetStringFromElement(xmlElement, "name", defaultPrefix, nsmgr);
        }

        [JsonPropertyName("name")]
        [XmlElement("name")]
        public string? Name { get; init; }

        public void ToJson(Utf8JsonWriter writer)
        {
            // Like the control-status record, this writes no object start or end, so the caller
            // must wrap it in an enclosing JSON object.
            JsonElementExtensions.SafeWriteString(writer, "name", Name);
        }

        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "SelmelixSyncConfigRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// There are no attributes, so this returns a completed ValueTask.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
            => default;

        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await AsyncXmlElementExtensions.SafeWriteStringToElementAsync(writer, "name", null, null, Name).ConfigureAwait(false);
        }
    }
}
