/*
 * A sealed record, built only from a JsonElement, that pairs EdgeDeviceController data with an
 * optional component configuration and implements the same IAutomaticTransferSwitch interface as
 * the device record. It writes the base members and then "configuration" back to JSON. It folds
 * Configuration into ToString, equality and hashing in the same way as the device record.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Text.Json;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.AutomaticTransferSwitches
{
    public sealed record AutomaticTransferSwitchController : EdgeDeviceController, IAutomaticTransferSwitch
    {
        protected override Type EqualityContract => typeof(AutomaticTransferSwitchController);

        /// <summary>
        /// The constructor is internal, so outside the assembly instances come from the JSON
        /// readers.
        /// </summary>
        internal AutomaticTransferSwitchController(JsonElement json) : base(json)
        {
            // Read after the base members; the result may be null, matching the nullable property.
            Configuration = json.TryGetComponentConfiguration("configuration");
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
            writer.SafeWriteObject("configuration", Configuration);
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
            sb.Append("AutomaticTransferSwitchController");
            sb.Append(" { ");
            if (PrintMembers(sb))
            {
                sb.Append(' ');
            }

            sb.Append('}');

            return sb.ToString();
        }

        /// <summary>
        /// Always returns true because "Configuration = " is appended even when the value is null.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }

            builder.Append("Configuration = ");
            builder.Append(Configuration);
            return true;
        }

        /// <summary>
        /// Same combination as the device record: a null configuration contributes 0.
        /// </summary>
        public override int GetHashCode() 
            => base.GetHashCode() * -1521134295 
               + EqualityComparer<IComponentConfiguration?>.Default.GetHashCode(Configuration!);

        public bool Equals(AutomaticTransferSwitchController? other)
        {
            // A controller equals only another controller with equal base members and an equal or
            // equally null Configuration.
            return ReferenceEquals(this, other) 
                   || base.Equals(other) && Equals(Configuration, other.Configuration);
        }
    }
}
