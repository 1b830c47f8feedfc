/*
 * A sealed request record whose payload is an IUserProfile, passed to RequestMessage<IUserProfile>
 * with a correlation message, an actor id and an optional RequestSource. The JSON and XML
 * constructors first read the profile from the child "request" and then pass it to the base
 * together with the source element. ToNotification pairs this record with
 * UpdateUserSelmelixProfileNotificationMessage. The Type string written as "_t" is the same path
 * that the notification writes as "_rt". Like the notification, this record adds no fields, so
 * JSON, printing, hashing and equality come from the base.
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
using Torrinix.Principals.Users;

namespace Torrinix.Principals.ServicePrincipals.Requests
{
    /// <summary>
    /// Represents an update user Selmelix profile request message.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UpdateUserSelmelixProfileRequestMessage")]
    public sealed record UpdateUserSelmelixProfileRequestMessage : RequestMessage<IUserProfile>, IUpdateUserSelmelixProfileRequestMessage, IEquatable<UpdateUserSelmelixProfileRequestMessage>
    {
        /// <summary>
        /// Ties record equality to this exact type, so another RequestMessage&lt;IUserProfile&gt;
        /// type with the same values is not equal.
        /// </summary>
        protected override Type EqualityContract => typeof(UpdateUserSelmelixProfileRequestMessage);
        
        public UpdateUserSelmelixProfileRequestMessage(IMessage correlation, Guid actorId, IUserProfile request, RequestSource? source = null)
            : base(correlation, actorId, request, source)
        { }
        
        /// <summary>
        /// GetUserProfile("request") is evaluated as an argument, so the profile is read before the
        /// base constructor runs and reaches the base already built.
        /// </summary>
        internal UpdateUserSelmelixProfileRequestMessage(JsonElement json)
            : base(json.GetUserProfile("request"), json)
        { }
        
        /// <summary>
        /// The profile child "request" is looked up with defaultPrefix, as are the base fields.
        /// </summary>
        internal UpdateUserSelmelixProfileRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement.GetUserProfileFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
        { }
        
        /// <summary>
        /// Adds nothing, because the profile is held and written by
        /// RequestMessage&lt;IUserProfile&gt;.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer)
            => base.ToJson(writer);
        
        /// <summary>
        /// Writes the element in the "urn:ieee:std:2030.5:ns" namespace without an explicit prefix,
        /// with the base attributes and elements inside it.
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Element start, UpdateUserSelmelixProfileRequestMessage
            await writer.WriteStartElementAsync(null, "UpdateUserSelmelixProfileRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes go first, while the start tag is still open; child elements follow.
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // Element end, UpdateUserSelmelixProfileRequestMessage
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        
        /// <summary>
        /// Shares its path string with the notification's RequestType, so the request and the
        /// notification carry the same value under different keys.
        /// </summary>
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Principals/ServicePrincipals/Requests/UpdateUserSelmelixProfile";

        /// <summary>
        /// Builds the paired notification with this record as its request argument, plus the given
        /// response and target actor id.
        /// </summary>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
            => new UpdateUserSelmelixProfileNotificationMessage(this, response, targetActorId);

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("UpdateUserSelmelixProfileRequestMessage");
            builder.Append(" { ");
            // As in the notification, a space is added only when PrintMembers wrote something,
            // giving "UpdateUserSelmelixProfileRequestMessage { }" when nothing was printed.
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
        /// The reference check is a shortcut; otherwise base.Equals compares the EqualityContract
        /// and the inherited values.
        /// </summary>
        public bool Equals(UpdateUserSelmelixProfileRequestMessage? other)
            => (object)this == (object?)other || base.Equals(other);
        
        /// <summary>
        /// This is the copy constructor used by with-expressions, and all copying is done by the
        /// base.
        /// </summary>
        private UpdateUserSelmelixProfileRequestMessage(UpdateUserSelmelixProfileRequestMessage original)
            : base(original)
        { }
    }
}
