/*
 * Represents one outgoing graph edge that adds no data of its own to EdgeOut and carries the fixed
 * Relationship string below. Each constructor passes its input straight to the base: ids, a JSON
 * element, or an XML element with its prefix and namespace manager. JSON output is the base output
 * unchanged. XML output wraps the base attribute and element writers in a Device element in the
 * IEEE 2030.5 namespace. Equality, hashing and printing all defer to the base.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Actors.SigningAuthorities.Edges
{
    [XmlType("Device", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record Device : EdgeOut, IDevice
    {
        public Device(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) : base(id, relatedPartitionKey, sinkId, vertexId) { }

        internal Device(JsonElement json) : base(json) { }

        internal Device(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

        public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

        /// <summary>
        /// Attributes are written before child elements because XmlWriter accepts attributes only
        /// while the start tag is still open.
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, nameof(Device), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        [JsonPropertyName("r")]
        [XmlElement("r")]
        public override string Relationship => "Actors/SigningAuthorities/Device";

#region System.Object overrides

        /// <summary>
        /// With no members printed the result is "Device { }", because the space before the closing
        /// brace is added only when PrintMembers reports that it wrote something.
        /// </summary>
        public override string ToString()
        {
            const string typeName = nameof(Device);
            StringBuilder Printer = new();
            Printer.Append(typeName);
            Printer.Append(" { ");
            bool wrote = PrintMembers(Printer);
            if ( wrote ) Printer.Append(' ');
            Printer.Append('}');
            return Printer.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode() => base.GetHashCode();

        public bool Equals(Device? other) => ReferenceEquals(this, other) ||
                                                                 base.Equals(other) &&
                                                                 EqualityContract == other.EqualityContract;

        /// <summary>
        /// Backs with-expressions and copies only through the base, since Device declares no fields
        /// of its own.
        /// </summary>
        private Device(Device original) : base(original)
        {
        }

#endregion

    }

}
