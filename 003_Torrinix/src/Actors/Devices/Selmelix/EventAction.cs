using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Principals.Users;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// An IEEE 2030.5 event action, a category and action type plus a free string value, that can
    /// be read from and written to both JSON and XML.
    /// </summary>
    [XmlType(TypeName = "EventAction", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record EventAction : IEventAction, IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        public EventAction(EventCategory category, EventActionType type, string value)
        {
            this.Category = category;
            this.Type = type;
            this.Value = value;
        }

        internal EventAction(JsonElement json)
        {
            this.Category = json.GetEventCategory("category");
            this.Type = json.GetEventActionType("type");
            this.Value = json.GetString("value");
        }

        internal EventAction(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // Category, type and value are all looked up with defaultPrefix, so all three are
            // found by the same name rule; changing the prefix changes which child nodes match.
            this.Category = xmlElement.GetEventCategoryFromElement("category", defaultPrefix, nsmgr);
            this.Type = xmlElement.GetEventActionTypeFromElement("type", defaultPrefix, nsmgr);
            this.Value = xmlElement.GetStringFromElement("value", defaultPrefix, nsmgr);
        }

        /// <summary>
        /// This method will write the implementing type's properties to the JSON.
        /// </summary>
        /// <param name="writer"></param>
        public void ToJson(Utf8JsonWriter writer)
        {
            // Property names here must match the names the JSON constructor reads, or a written
            // action will not read back.
            writer.WriteStringEnum("category", this.Category);
            writer.WriteStringEnum("type", this.Type);
            writer.WriteString("value", this.Value);
        }
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The root element carries the 2030.5 namespace; children are written with a null
            // namespace and prefix so they fall under it.
            await writer.WriteStartElementAsync(null, "EventAction", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);

            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// This method will write the implementing type's attributes to the XML.
        /// </summary>
        /// <param name="writer"></param>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            // This type has no attributes; every field goes out as a child element.
            return ValueTask.CompletedTask;
        }        
        
        /// <summary>
        /// This method will write the implementing type's elements to the XML.
        /// </summary>
        /// <param name="writer"></param>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // Order category, type, value follows the property order and is kept the same in the
            // JSON writer.
            await writer.WriteStringEnumToElementAsync("category", null, null, this.Category).ConfigureAwait(false);
            await writer.WriteStringEnumToElementAsync("type", null, null, this.Type).ConfigureAwait(false);
            await writer.WriteStringToElementAsync("value", null, null, this.Value).ConfigureAwait(false);
        }
        [JsonPropertyName("category")]
        [XmlElement("category")]
        public EventCategory Category { get; init; }
        [JsonPropertyName("type")]
        [XmlElement("type")]
        public EventActionType Type { get; init; }
        [JsonPropertyName("value")]
        [XmlElement("value")]
        public string Value { get; init; }
    }
}
