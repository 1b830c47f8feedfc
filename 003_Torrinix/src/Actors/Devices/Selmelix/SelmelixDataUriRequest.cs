/*
 * Pairs a SelmelixDataType with SelmelixStoragePermissions as an immutable record and converts it
 * to and from JSON and XML. Both enums are written with the string-enum writers under the keys
 * "dataType" and "permissions". The XML form uses an element named SelmelixDataUriRequest in the
 * 2030.5 namespace. The internal constructors are reached through the companion serializer
 * classes.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
    [XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixDataUriRequest")]
    public sealed record SelmelixDataUriRequest
        : ISelmelixDataUriRequest
    {
        /// <summary>
        /// Both arguments are required; this type has no optional field.
        /// </summary>
        public SelmelixDataUriRequest
        (
            SelmelixDataType dataType,
            SelmelixStoragePermissions permissions
        )
        {
            DataType = dataType;
            Permissions = permissions;
        }

        /// <summary>
        /// Each field is read by its own enum extension, and both use required readers with no Try
        /// variant.
        /// </summary>
        internal SelmelixDataUriRequest(JsonElement json)
        {
            DataType
                = json.GetSelmelixDataType("dataType");

            Permissions
                = json.GetSelmelixStoragePermissions("permissions");
        }

        /// <summary>
        /// Both fields are read with the defaultPrefix argument as their prefix.
        /// </summary>
        internal SelmelixDataUriRequest(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr)
        {
            DataType
                = xmlElement.GetSelmelixDataTypeFromElement(propertyName: "dataType", defaultPrefix: defaultPrefix, nsmgr);

            Permissions
                = xmlElement.GetSelmelixStoragePermissionsFromElement(propertyName: "permissions", defaultPrefix: defaultPrefix, nsmgr);
        }

        public void ToJson(Utf8JsonWriter writer)
        {
            writer.WriteStringEnum("dataType", DataType);
            writer.WriteStringEnum("permissions", Permissions);
        }

        /// <summary>
        /// Writes the start element with no prefix, then the empty attribute step, then child
        /// elements, then the end element. Attributes must come before children for an XmlWriter.
        /// </summary>
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(default, "SelmelixDataUriRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// This type has no XML attributes, so the default completed ValueTask is returned without
        /// allocating.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return ValueTask.CompletedTask;
        }

        /// <summary>
        /// Children are written as dataType then permissions, the same order ToJson uses, with
        /// default prefix and namespace arguments.
        /// </summary>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.WriteStringEnumToElementAsync("dataType", default, default, DataType).ConfigureAwait(false);
            await writer.WriteStringEnumToElementAsync("permissions", default, default, Permissions).ConfigureAwait(false);
        }

        /// <summary>
        /// These attribute names match the literal keys in the readers and writers above, so
        /// renaming one means changing the others too.
        /// </summary>
        [JsonPropertyName("dataType")]
        [XmlElement("dataType")]
        public SelmelixDataType DataType { get; init; }

        [JsonPropertyName("permissions")]
        [XmlElement("permissions")]
        public SelmelixStoragePermissions Permissions { get; init; }
    }
}
