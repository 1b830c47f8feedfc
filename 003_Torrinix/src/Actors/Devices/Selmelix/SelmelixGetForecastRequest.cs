/*
 * Holds a forecast request with one optional Name and moves it between JSON, XML and a readable
 * string. Instances come from the public constructor, or from a JsonElement or an XmlElement
 * through the internal constructors, each of which reads the "name" member with a Try helper, so
 * Name may be null. ToXmlAsync frames the payload with a start and an end element and writes
 * attributes before child elements. ToJson writes only the property and leaves the enclosing
 * object to the caller.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
#nullable enable

    /// <summary>
    /// The XmlType namespace matches the one ToXmlAsync writes, so the serializer attribute and the
    /// hand-written writer agree on the element identity.
    /// </summary>
    [XmlType(TypeName="SelmelixGetForecastRequest", Namespace="urn:ieee:std:2030.5:ns")]
    public sealed record SelmelixGetForecastRequest : ISelmelixGetForecastRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        public SelmelixGetForecastRequest(
            string? name = default)
        {
            Name = name;
        }
        
        /// <summary>
        /// Uses a Try read, so JSON without a "name" member can leave Name null rather than failing
        /// construction.
        /// </summary>
        internal SelmelixGetForecastRequest(JsonElement json)
        {
            Name = json.TryGetString("name");
        }
        
        internal SelmelixGetForecastRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            Name = xmlElement.TryGetStringFromElement("name", defaultPrefix, nsmgr);
        }

        public void ToJson(Utf8JsonWriter writer)
        {
            // Writes a single "name" property and no braces, so the writer must already be inside
            // a JSON object when this is called.
            writer.SafeWriteString("name", Name);
        }

        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "SelmelixGetForecastRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must go before any child content, because an XmlWriter accepts attributes
            // only right after a start tag.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            // The type has no attributes, so this returns an already completed ValueTask without
            // allocating.
            return default;
        }

        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // Passes a null prefix and a null namespace for the "name" child element.
            await writer.SafeWriteStringToElementAsync("name", null, null, Name).ConfigureAwait(false);
        }

        [JsonPropertyName("name")]
        [XmlElement(ElementName="name")]
        public string? Name { get; init;}

        /// <summary>
        /// Hand-written in record style, printing as "SelmelixGetForecastRequest { Name = x }".
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("SelmelixGetForecastRequest");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        private bool PrintMembers(StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException when the stack is nearly exhausted,
            // instead of overflowing while it prints members.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            {
                builder.Append("Name = ");
                // Appending a null Name adds nothing, and since PrintMembers returns true a space
                // still follows, so a null name prints as "SelmelixGetForecastRequest { Name =
                // }".
                builder.Append(Name);
            }
            return true;
        }
    }
}
