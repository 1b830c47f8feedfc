/*
 * Holds one control returned for an installation as an immutable record that can be built in code
 * or read from and written to JSON and XML. The internal constructors are reached through the
 * companion serializer extensions, and in each one the base record reads its own fields before the
 * control is read. Output, printing, hashing and equality all handle the base part first and then
 * add the control.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Actors.Devices.Selmelix.Controls;

using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications
{
    /// <summary>
    /// An xml serializable record of a '<see cref="HesApplicationGetControlSummaryResponse"/>'
    /// </summary>
    [XmlType(
    	Namespace = "urn:ieee:std:2030.5:ns", 
    	TypeName = "HesApplicationGetControlSummaryResponse")]
    public sealed record HesApplicationGetControlSummaryResponse
        : HesApplicationResponse, IHesApplicationGetControlSummaryResponse
    {
        [JsonPropertyName("control")]
        [XmlElement("control")]
        public IControl Control
        {
            get; init;
        }
        
        /// <summary>
        /// Fixed for every instance, so code holding only the base response type can tell which
        /// response it has.
        /// </summary>
        [JsonPropertyName("type")]
        [XmlElement("type")]
        public override HesApplicationResponseType Type => HesApplicationResponseType.HesApplicationGetControlSummaryResponse;


        protected override global::System.Type EqualityContract => typeof(HesApplicationGetControlSummaryResponse);

        public HesApplicationGetControlSummaryResponse(Guid installationId, IControl control = null)
            :base(installationId)
        {
        	Control = control;
        }

        internal HesApplicationGetControlSummaryResponse(JsonElement json)
            :base(json)
        {
            
            // Runs after base(json) has read the shared fields from the same object, then takes
            // the control from its 'control' property.
            Control = ControlJsonSerializer.TryGetControl(json,"control");
        }
        
        internal HesApplicationGetControlSummaryResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            :base(xmlElement,defaultPrefix,nsmgr)
        {
            
            Control = ControlXmlSerializer.TryGetControlFromElement(xmlElement,"control","",nsmgr);
        }
        
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
            // Base properties are written first, so 'control' follows them in the JSON object.
            writer.SafeWriteObject("control",Control);
        }
        
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Attributes are written before child elements because an XmlWriter accepts attributes
            // only straight after a start element.
            await writer.WriteStartElementAsync(null,"HesApplicationGetControlSummaryResponse","urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        
        public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.SafeWriteObjectToElementAsync("control",null,null,Control).ConfigureAwait(false);
        }
        
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("HesApplicationGetControlSummaryResponse");
            builder.Append(" { ");
            // PrintMembers here always returns true, so the space before the closing brace is
            // always added; with a null control the text ends in 'Control =  }'.
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("Control = ");
            builder.Append(Control);
            return true;
        }

        public override int GetHashCode()
        {
            // Multiplies the base hash before adding the control's; a null control hashes to 0
            // under the default comparer, so a base hash of 1 gives -1521134295.
            return base.GetHashCode() * -1521134295 + EqualityComparer<IControl>.Default.GetHashCode(Control);
        }
        
        public bool Equals(HesApplicationGetControlSummaryResponse other)
        {
            // The reference check answers early for the same instance; otherwise the base fields
            // must match before the controls are compared with their default equality.
            return (object)this == other || (base.Equals((HesApplicationResponse)other) && EqualityComparer<IControl>.Default.Equals(Control, other.Control));
        }
        
        private HesApplicationGetControlSummaryResponse(HesApplicationGetControlSummaryResponse original)
            : base(original)
        {
            // Used by with-expressions; only the reference is assigned, so the copy shares the
            // same control object.
            Control = original.Control;
        }
    }
}
