/*
 * A sealed notification record that passes an update-user-profile request, its response and a
 * target actor id to NotificationMessage. It adds no fields, so JSON output, printing, hashing and
 * equality all defer to the base. Only the XML element name, the EqualityContract and the
 * RequestType string belong to this type. Instances come from the public constructor or from the
 * internal JSON and XML constructors, which the serializer classes call.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Match = System.Text.RegularExpressions.Match;
using Regex = System.Text.RegularExpressions.Regex;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Principals.ServicePrincipals.Requests
{
    /// <summary>
    /// Represents an update user Selmelix profile notification message.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UpdateUserSelmelixProfileNotificationMessage")]
    public sealed record UpdateUserSelmelixProfileNotificationMessage : NotificationMessage, IEquatable<UpdateUserSelmelixProfileNotificationMessage>
    {
        /// <summary>
        /// Record Equals compares EqualityContract, so this record is not equal to a
        /// NotificationMessage of another type even when the base values match.
        /// </summary>
        protected override Type EqualityContract => typeof(UpdateUserSelmelixProfileNotificationMessage);
        
        /// <summary>
        /// Takes the request as the interface type, so any IUpdateUserSelmelixProfileRequestMessage
        /// can be the source, not only the record above.
        /// </summary>
        public UpdateUserSelmelixProfileNotificationMessage(IUpdateUserSelmelixProfileRequestMessage request, IResponseMessage response, Guid targetActorId)
            : base(request, response, targetActorId)
        { }
        
        internal UpdateUserSelmelixProfileNotificationMessage(JsonElement json)
            : base(json)
        { }
        
        /// <summary>
        /// Reached through the XML serializer class, which supplies "ns" and a default namespace
        /// manager when the caller passes none.
        /// </summary>
        internal UpdateUserSelmelixProfileNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement, defaultPrefix, nsmgr)
        { }
        
        public override void ToJson(Utf8JsonWriter writer)
            => base.ToJson(writer);
        
        /// <summary>
        /// Writes an element in the "urn:ieee:std:2030.5:ns" namespace with no explicit prefix and
        /// places the base content inside it.
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Element start, UpdateUserSelmelixProfileNotificationMessage
            await writer.WriteStartElementAsync(null, "UpdateUserSelmelixProfileNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must come before elements, because an XmlWriter can add attributes only
            // while the start tag is still open.
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // Element end, UpdateUserSelmelixProfileNotificationMessage
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        
        /// <summary>
        /// A constant for this type, written as "_rt". Its value matches the Type string of
        /// UpdateUserSelmelixProfileRequestMessage.
        /// </summary>
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override string RequestType => "Principals/ServicePrincipals/Requests/UpdateUserSelmelixProfile";

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("UpdateUserSelmelixProfileNotificationMessage");
            builder.Append(" { ");
            // PrintMembers returns true only if it wrote something, and only then is a space
            // added. With base text "A = 1" the result is
            // "UpdateUserSelmelixProfileNotificationMessage { A = 1 }"; with no members it is
            // "UpdateUserSelmelixProfileNotificationMessage { }".
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }
        
        protected override bool PrintMembers(StringBuilder builder)
            => base.PrintMembers(builder);
        
        public override int GetHashCode()
            => base.GetHashCode();

        /// <summary>
        /// The reference check is only a shortcut. Otherwise base.Equals decides, and that includes
        /// the EqualityContract comparison.
        /// </summary>
        public bool Equals(UpdateUserSelmelixProfileNotificationMessage? other)
            => (object)this == (object?)other || base.Equals(other);
        
        /// <summary>
        /// This is the copy constructor used by with-expressions, and all copying is left to the
        /// base.
        /// </summary>
        private UpdateUserSelmelixProfileNotificationMessage(UpdateUserSelmelixProfileNotificationMessage original)
            : base(original)
        { }
    }
}
