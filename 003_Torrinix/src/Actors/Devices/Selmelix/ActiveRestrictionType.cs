/*
 * An immutable record of three strings that can be built directly, read from a JSON element or an
 * XML element, and written back to JSON or to XML in the urn:ieee:std:2030.5:ns namespace. JSON
 * reading and writing use the same three keys, "name", "type" and "value", in the same order. XML
 * output runs through ToXmlAsync, which writes attributes and then child elements. The ToString
 * override is written out here so the text form is built by hand.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;



    /// <summary>
    /// Element name and namespace match the ones ToXmlAsync writes for the start element.
    /// </summary>
    [XmlType("ActiveRestrictionType", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record ActiveRestrictionType : IActiveRestrictionType, IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        [XmlElement("name")]
        [JsonPropertyName("name")]
        public string? Name { get; init; }

        [XmlElement("type")]
        [JsonPropertyName("type")]
        public string? Type { get; init; }

        [XmlElement("value")]
        [JsonPropertyName("value")]
        public string Value { get; init; }

        public ActiveRestrictionType(string? name, string? type, string value)
        {
            Name = name;
            Type = type;
            Value = value;
        }

        /// <summary>
        /// Builds text such as "ActiveRestrictionType { Name = a, Type = b, Value = c }"; a null
        /// Name or Type appends nothing, giving "Name = , Type = ...".
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("ActiveRestrictionType");
            builder.Append(" { ");
            // PrintMembers always returns true, so the space before the closing brace is always
            // written.
            if (PrintMembers(builder)) builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        private bool PrintMembers(StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException when the stack is nearly used up, rather
            // than letting deep recursion overflow it.
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("Name = ");
            builder.Append(Name);
            builder.Append(", Type = ");
            builder.Append(Type);
            builder.Append(", Value = ");
            builder.Append(Value);
            return true;
        }

        #region Exposed Generated JSON Deserialization Methods (AsyncJsonSerialize.cs)

        /// <summary>
        /// Reads the same keys that ToJson writes.
        /// </summary>
        internal ActiveRestrictionType(JsonElement json)
        {
            Name = json.GetString("name");
            Type = json.GetString("type");
            Value = json.GetString("value");
        }

        #endregion Exposed Generated JSON Deserialization Methods (AsyncJsonSerialize.cs)

        #region Exposed Generated JSON Serialization Methods

        /// <summary>
        /// Writes properties only, with no object braces, so the caller must already have called
        /// WriteStartObject and must close the object afterwards.
        /// </summary>
        public void ToJson(System.Text.Json.Utf8JsonWriter writer)
        {
            writer.WriteString("name", Name);
            writer.WriteString("type", Type);
            writer.WriteString("value", Value);
        }

        #endregion Exposed Generated JSON Serialization Methods

        #region Exposed Generated XML Deserialization Methods (AsyncXmlSerialize.cs)

        /// <summary>
        /// Unlike SelmelixStartPhaseResponse, children here are matched with the caller's prefix,
        /// so they must be qualified in the namespace the manager binds.
        /// </summary>
        internal ActiveRestrictionType(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // Every lookup uses the caller's prefix together with nsmgr, so all three children
            // must share that namespace.
            Name = xmlElement.GetStringFromElement("name", defaultPrefix, nsmgr);
            Type = xmlElement.GetStringFromElement("type", defaultPrefix, nsmgr);
            Value = xmlElement.GetStringFromElement("value", defaultPrefix, nsmgr);
        }

        #endregion Exposed Generated XML Deserialization Methods (AsyncXmlSerialize.cs)

        #region Exposed Generated XML Serialization Methods

        /// <summary>
        /// The order is fixed: XmlWriter cannot add attributes once child content has been written,
        /// so attributes come before elements.
        /// </summary>
        public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "ActiveRestrictionType", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false); 
        }

        
        /// <summary>
        /// The record has no XML attributes. A completed task keeps the call shape the same as for
        /// types that do write attributes.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
        {
            return ValueTask.CompletedTask;
        }

        public async ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
        {
            // Children are written in the order name, type, value.
            await writer.WriteStringToElementAsync("name", null, null, Name).ConfigureAwait(false);
            await writer.WriteStringToElementAsync("type", null, null, Type).ConfigureAwait(false);
            await writer.WriteStringToElementAsync("value", null, null, Value).ConfigureAwait(false);
        }
        #endregion Exposed Generated XML Serialization Methods
    }
