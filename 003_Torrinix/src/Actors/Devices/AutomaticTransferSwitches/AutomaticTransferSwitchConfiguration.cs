/*
 * A sealed record for a transfer-switch configuration that adds no data to ComponentConfiguration
 * and only fixes its identity. Construction from arguments, JSON or XML, and JSON writing, all
 * defer to the base. ToXmlAsync supplies the AutomaticTransferSwitchConfiguration element name in
 * the urn:ieee:std:2030.5:ns namespace around the base's attributes and elements. Type always
 * reports ConfigurableComponentType.ATS, and EqualityContract keeps these records from equaling
 * other ComponentConfiguration records that hold the same base values.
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

namespace Torrinix.Actors.Devices.AutomaticTransferSwitches
{
    [XmlType("AutomaticTransferSwitchConfiguration", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record AutomaticTransferSwitchConfiguration : ComponentConfiguration, IAutomaticTransferSwitchConfiguration
    {
        protected override Type EqualityContract => typeof(AutomaticTransferSwitchConfiguration);

        public AutomaticTransferSwitchConfiguration(Guid id,
            bool isInstalled,
            bool? isRemoved = null, bool? isSynced = null) 
            : base(id, isInstalled, isRemoved, isSynced)
        {
        }

        internal AutomaticTransferSwitchConfiguration(JsonElement json) : base(json)
        {
        }

        internal AutomaticTransferSwitchConfiguration(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }
        
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "AutomaticTransferSwitchConfiguration", "urn:ieee:std:2030.5:ns")
                .ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            // Attributes go first, because XmlWriter rejects attributes after child content has
            // started.
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        
        /// <summary>
        /// Constant for every instance, written under the name "type".
        /// </summary>
        [JsonPropertyName("type")]
        [XmlElement("type")]
        public override ConfigurableComponentType Type => ConfigurableComponentType.ATS;
        
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("AutomaticTransferSwitchConfiguration");
            sb.Append(" { ");
            // When the base prints nothing, the result is "AutomaticTransferSwitchConfiguration {
            // }"; otherwise the members sit between the braces followed by one space.
            if (PrintMembers(sb))
            {
                sb.Append(' ');
            }

            sb.Append('}');

            return sb.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <summary>
        /// No members are added, so the base hash stays consistent with Equals.
        /// </summary>
        public override int GetHashCode() 
            => base.GetHashCode();

        public bool Equals(AutomaticTransferSwitchConfiguration? other)
        {
            // Only base members and the EqualityContract decide equality, since this record
            // declares no fields of its own.
            return ReferenceEquals(this, other) 
                   || base.Equals(other);
        }
    }
}
