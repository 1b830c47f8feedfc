using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.ForecastData
{
    /// <summary>
    /// Represents a request to obtain forecast data from device.
    /// </summary>
    [XmlType("SelmelixGetForecastDataRequest", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record SelmelixGetForecastDataRequest : ISelmelixGetForecastDataRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        /// <summary>
        /// Create a new instance of <see cref="SelmelixGetForecastDataRequest"/>.
        /// </summary>
        /// <param name="type">The type of the request.</param>
        public SelmelixGetForecastDataRequest(string? type = null)
        {
            // Type is optional; a null here is kept as is and later skipped by the JSON and XML
            // writers.
            this.Type = type;
        }

        /// <summary>
        /// Creates a new instance of <see cref="SelmelixGetForecastDataRequest"/> from a <see cref="JsonElement"/> node.
        /// </summary>
        /// <param name="json">JSON node</param>
        internal SelmelixGetForecastDataRequest(JsonElement json)
        {
            // A missing "type" property yields a null Type rather than an error.
            this.Type = json.TryGetString("type");
        }

        /// <summary>
        /// Creates a <see cref="SelmelixGetForecastDataRequest"/> from a <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The element to read</param>
        /// <param name="defaultPrefix">The default prefix of the namespace</param>
        /// <param name="nsmgr">The XML namespace manager</param>
        internal SelmelixGetForecastDataRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // The "type" child is looked up with the caller's prefix and namespace manager, so a
            // document using another prefix for the same namespace still resolves.
            this.Type = xmlElement.TryGetStringFromElement("type", defaultPrefix, nsmgr);
        }


        /// <summary>
        /// Writes the value to a JSON node.
        /// </summary>
        /// <param name="writer">The JSON node</param>
        public void ToJson(Utf8JsonWriter writer)
        {
            // The safe writer is used so a null Type does not force an explicit null into the JSON
            // output.
            writer.SafeWriteString("type", Type);
        }


        /// <summary>
        /// Writes the current member to a XML node.
        /// </summary>
        /// <param name="writer">The XML node</param>
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The root element is always written in the same namespace as the XmlType attribute,
            // so the XML readers using that namespace can read it back.
            await writer.WriteStartElementAsync(prefix: default, "SelmelixGetForecastDataRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must be written before any child element, or the writer fails once
            // element content has started.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Writes the current member XML attributes to the specified writer.
        /// </summary>
        /// <param name="writer">The <see cref="XmlWriter"/> instance to write the XML attributes to.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            // This type has no XML attributes; returning the default ValueTask completes
            // synchronously with no allocation.
            return default;
        }


        /// <summary>
        /// Writes the current member XML elements to the specified writer.
        /// </summary>
        /// <param name="writer">The <see cref="XmlWriter"/> instance to write the XML elements to.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // The child element takes no prefix or namespace of its own and so inherits the
            // namespace of the enclosing element.
            await writer.SafeWriteStringToElementAsync("type", default, default, Type).ConfigureAwait(false);
        }

        /// <summary>
        ///  Used to determine the type of forecast data being requested (e.g. price, solar, etc...).
        /// </summary>
        [JsonPropertyName("type")]
        [XmlElement("type")]
        public string? Type
        {
            get;
            init;
        }



        /// <summary>
        /// Returns a <see cref="string"/> that represents the current <see cref="object"/>.
        /// </summary>
        /// <returns>Returns a string that represents the current object.</returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(nameof(SelmelixGetForecastDataRequest));
            stringBuilder.Append(" { ");
            // PrintMembers returns true when it wrote members, in which case a space balances the
            // opening brace, giving e.g. "SelmelixGetForecastDataRequest { Type = price }".
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }

            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        private bool PrintMembers(StringBuilder builder)
        {
            // Guards against stack overflow when printing is nested deeply, matching the
            // record-generated pattern.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("Type = ");
            // Casting to object selects the object overload, which appends nothing for a null
            // Type.
            builder.Append(Type);
            return true;
        }



    }
}
