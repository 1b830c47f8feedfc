/*
 * Holds a digital twin's active flag and optional state of charge as an immutable record, and
 * moves it between JSON, XML and object form. Values come in through the public constructor or
 * through the internal JSON and XML constructors, which the serializer extension classes call.
 * They go out through ToJson or ToXmlAsync. ToXmlAsync wraps the shared element writer in the
 * type's own start and end tags, so the same pair of child elements can also be written inside
 * another element.
 */
#pragma warning disable CS8669

using System;
using System.Threading.Tasks;

using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Graph;
using Torrinix.Text.Json;

using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// The type name and namespace here match the start tag that ToXmlAsync writes by hand, so both
    /// paths produce the same element.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "DigitalTwinTransactionState")]
    public sealed record DigitalTwinTransactionState : IDigitalTwinTransactionState
    {
        #region constructors

        public DigitalTwinTransactionState(
            bool isActive,
            double? soC = null
        )
        {
            this.IsActive = isActive;
            this.SoC = soC;
        }

        #endregion

        #region methods

        internal DigitalTwinTransactionState(
            JsonElement json
        )
        {
            // A JSON object like {"isActive": true, "soC": 55.5} gives IsActive true and SoC 55.5.
            // soC is read with the Try reader, and its nullable result goes into SoC as is.
            this.IsActive = json.GetBoolean("isActive");
            this.SoC = json.TryGetDouble("soC");
        }

        internal DigitalTwinTransactionState(
            XmlElement xmlElement, 
            string defaultPrefix, 
            XmlNamespaceManager? nsmgr
        )
        {
            this.IsActive = xmlElement.GetBooleanFromElement("isActive", defaultPrefix, nsmgr);
            this.SoC = xmlElement.TryGetDoubleFromElement("soC", defaultPrefix, nsmgr);
        }

        /// <summary>
        /// Writes only the two properties and no braces, so the caller must already have opened a
        /// JSON object.
        /// </summary>
        public void ToJson(
            Utf8JsonWriter writer
        )
        {
            writer.WriteBoolean("isActive", this.IsActive);
            writer.SafeWriteDouble("soC", this.SoC);
        }

        public async ValueTask ToXmlAsync(
            XmlWriter writer
        )
        {
            await writer.WriteStartElementAsync(null, "DigitalTwinTransactionState", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes have to follow the start tag before any child element is written, which
            // is why this call comes before the element writer.
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        public ValueTask WriteXmlAttributesAsync(
            XmlWriter writer
        )
        {
            return default;
        }

        public async ValueTask WriteXmlElementsAsync(
            XmlWriter writer
        )
        {
            await writer.WriteBooleanToElementAsync("isActive", null, null, this.IsActive).ConfigureAwait(false);
            await writer.SafeWriteDoubleToElementAsync("soC", null, null, this.SoC).ConfigureAwait(false);
        }

        #endregion

        #region properties

        /// <summary>
        /// Used within the Digital Twin list to indicate if a digital twin is active or not. 
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("isActive")]
        [global::System.Xml.Serialization.XmlElement("isActive")]
        public bool IsActive { get; init; }

        /// <summary>
        /// State of charge of the digital twin.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("soC")]
        [global::System.Xml.Serialization.XmlElement("soC")]
        public double? SoC { get; init; }

        #endregion
    }
}
