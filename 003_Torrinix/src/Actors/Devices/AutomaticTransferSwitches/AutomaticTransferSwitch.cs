/*
 * A sealed record for a transfer-switch device that extends EdgeDevice with one optional component
 * configuration, and can be built from constructor arguments, a JsonElement, or an XmlElement with
 * a namespace manager. Each read and write path lets the base handle its members first and then
 * handles "configuration", so base output always comes before it. ToXmlAsync wraps the attributes
 * and child elements in an AutomaticTransferSwitch element in the urn:ieee:std:2030.5:ns
 * namespace. Equality, hashing and ToString are written out by hand so that Configuration takes
 * part in each of them.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Text.Json;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;

namespace Torrinix.Actors.Devices.AutomaticTransferSwitches
{
    [XmlType("AutomaticTransferSwitch", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record AutomaticTransferSwitch : EdgeDevice, IAutomaticTransferSwitch
    {
        /// <summary>
        /// Returning this exact type means a record of any other type never compares equal to this
        /// one, even when every shared member matches.
        /// </summary>
        protected override Type EqualityContract => typeof(AutomaticTransferSwitch);

        public AutomaticTransferSwitch(Guid id, 
            string name,
            Guid ownerId,
            IComponentConfiguration? configuration = null,
            string? description = null,
            IEnumerable<string>? hashTags = null, 
            bool? isRemoved = null, 
            DateTimeOffset? removedDate = null,
            IRoleScopes? roleScopes = null) 
            : base(id, name, ownerId, description, hashTags, isRemoved, removedDate, roleScopes)
        {
            Configuration = configuration;
        }

        internal AutomaticTransferSwitch(JsonElement json) : base(json)
        {
            // The Try reader's result is nullable, matching the nullable Configuration property.
            Configuration = json.TryGetComponentConfiguration("configuration");
        }

        internal AutomaticTransferSwitch(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
            // The configuration child is looked up with an empty prefix rather than the
            // defaultPrefix given to this constructor.
            Configuration =
                xmlElement.TryGetComponentConfigurationFromElement("configuration", "", nsmgr);
        }
        
        public override void ToJson(Utf8JsonWriter writer)
        {
            // Base members are written first, so "configuration" follows them in the JSON output.
            base.ToJson(writer);
            writer.SafeWriteObject("configuration", Configuration);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "AutomaticTransferSwitch", "urn:ieee:std:2030.5:ns")
                .ConfigureAwait(false);
            // Attributes must be written before any child element, because XmlWriter only accepts
            // attributes directly after a start tag.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // Base elements come first and configuration last, matching the order of the JSON
            // output.
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.SafeWriteObjectToElementAsync("configuration", null, null, Configuration).ConfigureAwait(false);
        }

        [JsonPropertyName("pk")]
        [XmlElement("pk")]
        public override string Type => "Actors/Devices/AutomaticTransferSwitches/AutomaticTransferSwitch";

        [JsonPropertyName("configuration")]
        [XmlElement("configuration")]
        public IComponentConfiguration? Configuration { get; init; }
        
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("AutomaticTransferSwitch");
            sb.Append(" { ");
            // The output looks like "AutomaticTransferSwitch { Id = ..., Configuration = }"; a
            // null Configuration appends nothing after the equals sign.
            if (PrintMembers(sb))
            {
                sb.Append(' ');
            }

            sb.Append('}');

            return sb.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            // The separator is added only when the base printed something; this method always
            // returns true because Configuration is always printed.
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }

            builder.Append("Configuration = ");
            builder.Append(Configuration);
            return true;
        }

        /// <summary>
        /// A null Configuration hashes to 0 through the default comparer, so the result is then
        /// just the base hash times -1521134295.
        /// </summary>
        public override int GetHashCode() 
            => base.GetHashCode() * -1521134295 
               + EqualityComparer<IComponentConfiguration?>.Default.GetHashCode(Configuration!);

        public bool Equals(AutomaticTransferSwitch? other)
        {
            // If other is null, base.Equals returns false and the && stops before
            // other.Configuration is read; the two-argument Equals treats two null configurations
            // as equal.
            return ReferenceEquals(this, other) 
                   || base.Equals(other) && Equals(Configuration, other.Configuration);
        }
    }
}
