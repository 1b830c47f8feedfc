/*
 * Carries an installation id and an optional summary filter as an immutable request record that
 * can be built in code or read from and written to JSON and XML. The internal constructors are
 * reached through the companion serializer extensions, and each lets the base request read its own
 * fields before the filter is read. Output, printing, hashing and equality all handle the base
 * part first and then add the filter.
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

using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications
{
    /// <summary>
    /// An xml serializable record of a '<see cref="HesApplicationListControlSummaryRequest"/>'
    /// </summary>
    [XmlType(
    	Namespace = "urn:ieee:std:2030.5:ns", 
    	TypeName = "HesApplicationListControlSummaryRequest")]
    public sealed record HesApplicationListControlSummaryRequest
        : HesApplicationRequest, IHesApplicationListControlSummaryRequest
    {
        [JsonPropertyName("summaryFilter")]
        [XmlElement("summaryFilter")]
        public IControlsSummaryFilter SummaryFilter
        {
            get; init;
        }
        
        /// <summary>
        /// Fixed for every instance, so code holding only the base request type can tell which
        /// request it is.
        /// </summary>
        [JsonPropertyName("type")]
        [XmlElement("type")]
        public override HesApplicationRequestType Type => HesApplicationRequestType.HesApplicationListControlSummaryRequest;
        
        
        protected override global::System.Type EqualityContract => typeof(HesApplicationListControlSummaryRequest);

        /// <summary>
        /// summaryFilter may be omitted, leaving SummaryFilter null; equality and hashing accept
        /// that through the default comparer.
        /// </summary>
        public HesApplicationListControlSummaryRequest(Guid installationId, IControlsSummaryFilter summaryFilter = null)
            :base(installationId)
        {
        	SummaryFilter = summaryFilter;
        }
 
        internal HesApplicationListControlSummaryRequest(JsonElement json)
            :base(json)
        {
            
            // Runs after base(json) has read the shared fields from the same object; the filter
            // comes from its 'summaryFilter' property.
            SummaryFilter = ControlsSummaryFilterJsonSerializer.TryGetControlsSummaryFilter(json,"summaryFilter");
        }
        
        internal HesApplicationListControlSummaryRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            :base(xmlElement,defaultPrefix,nsmgr)
        {
            
            // The default prefix is passed for the filter element itself, while nsmgr is the one
            // resolved by the caller.
            SummaryFilter = ControlsSummaryFilterXmlSerializer.TryGetControlsSummaryFilterFromElement(xmlElement,"summaryFilter",defaultPrefix,nsmgr);
        }
        
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
            // Written after the base properties, so 'summaryFilter' comes last in the JSON object.
            writer.SafeWriteObject("summaryFilter",SummaryFilter);
        }
        
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Opened in the 2030.5 namespace with no prefix; attributes must follow straight after
            // it, which is why they are written before the child elements.
            await writer.WriteStartElementAsync(null,"HesApplicationListControlSummaryRequest","urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        
        public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // Name only, with null prefix and namespace, so the element inherits the default
            // namespace looked up when reading.
            await writer.SafeWriteObjectToElementAsync("summaryFilter",null,null,SummaryFilter).ConfigureAwait(false);
        }
        
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("HesApplicationListControlSummaryRequest");
            builder.Append(" { ");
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
            builder.Append("SummaryFilter = ");
            // StringBuilder.Append(object) adds nothing for null, so a missing filter prints as
            // 'SummaryFilter = ' and PrintMembers still returns true.
            builder.Append(SummaryFilter);
            return true;
        }

        public override int GetHashCode()
        {
            // Base hash times -1521134295 plus the filter's hash; for a base hash of 2 and a null
            // filter, 2 * -1521134295 + 0 = -3042268590, which wraps to 1252698706 in the default
            // unchecked context.
            return base.GetHashCode() * -1521134295 + EqualityComparer<IControlsSummaryFilter>.Default.GetHashCode(SummaryFilter);
        }
        
        public bool Equals(HesApplicationListControlSummaryRequest other)
        {
            // Reference equality short-cuts the comparison; otherwise the base request fields must
            // match before the filters are compared.
            return (object)this == other || (base.Equals((HesApplicationRequest)other) && EqualityComparer<IControlsSummaryFilter>.Default.Equals(SummaryFilter, other.SummaryFilter));
        }
        
        private HesApplicationListControlSummaryRequest(HesApplicationListControlSummaryRequest original)
            : base(original)
        {
            // Copy constructor used by with-expressions; both records then share the same filter
            // object.
            SummaryFilter = original.SummaryFilter;
        }
    }
}
