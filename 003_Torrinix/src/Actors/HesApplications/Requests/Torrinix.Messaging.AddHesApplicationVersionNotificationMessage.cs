/*
 * Defines the notification record for an added HesApplication version, built from the request
 * message, its response and a target actor id. Internal constructors rebuild it from a JsonElement
 * or an XmlElement. JSON writing and member printing are left to NotificationMessage, and
 * ToXmlAsync only adds the named wrapping element. Equality and hashing also defer to the base
 * record.
 */
#nullable enable
using System;
using System.Xml;
using System.Text;
using System.Threading.Tasks;
using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;
using Torrinix.Messaging;
using Torrinix.Graph;
using Torrinix.Actors.HesApplications.Requests;

//This file has been generated

namespace Torrinix.Actors.HesApplications.Requests
{
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddHesApplicationVersionNotificationMessage")]
    public sealed record AddHesApplicationVersionNotificationMessage : NotificationMessage
    { 
        /// <summary>
        /// Returning this exact type keeps record equality from treating this record as equal to
        /// another NotificationMessage subtype that has the same base members.
        /// </summary>
        protected override Type EqualityContract => typeof(AddHesApplicationVersionNotificationMessage);
        
        public AddHesApplicationVersionNotificationMessage(IAddHesApplicationVersionRequestMessage request, IResponseMessage response, Guid targetActorId)
            : base(request: request, response: response, targetActorId: targetActorId) { }

        internal AddHesApplicationVersionNotificationMessage(JsonElement json) 
            : base(json) { }

        internal AddHesApplicationVersionNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement, defaultPrefix!, nsmgr: nsmgr) { }
        
        public override void ToJson(Utf8JsonWriter writer)
            => base.ToJson(writer);

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Attributes must come straight after the start element, because XmlWriter rejects
            // attributes once child content has been written. That is why the calls run in the
            // order start, attributes, elements, end.
            await writer.WriteStartElementAsync(null, "AddHesApplicationVersionNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        [JsonPropertyName("_rt"), XmlElement("_rt")]
        public override string RequestType => "Actors/HesApplications/Requests/AddHesApplicationVersion";

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("AddHesApplicationVersionNotificationMessage");
            builder.Append(" { ");
            // A space goes before the closing brace only when PrintMembers reports that it printed
            // members; otherwise the text is "AddHesApplicationVersionNotificationMessage { }".
            if (this.PrintMembers(builder)){ builder.Append(' '); }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
            => base.PrintMembers(builder);

        public override int GetHashCode()
            => base.GetHashCode();

        public bool Equals(AddHesApplicationVersionNotificationMessage? other)
            => (object)this == other || base.Equals((NotificationMessage?)other);
    }
}
#nullable restore
