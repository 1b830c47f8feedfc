/*
 * A request record that adds one Guid, TechnicianId, to the fields handled by RequestMessage.
 * Instances are built from constructor arguments, or through internal constructors from a
 * JsonElement or an XmlElement. The base reads its own members first and this type then reads
 * "technicianId". Writing mirrors that order in ToJson and WriteXmlElementsAsync, so a written
 * message reads back with the same keys. ToNotification turns a processed request into a
 * RevokeTechnicianNotificationMessage. The companion static class exposes the internal JSON
 * constructor as public JsonElement extension methods.
 */
#nullable enable

using Torrinix.Graph;
using Torrinix.Messaging;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using static Torrinix.Text.Json.JsonElementExtensions;
using static System.Text.Json.JsonElement;
using static System.Xml.Serialization.AsyncXmlElementExtensions;
using static System.Xml.Serialization.XmlElementExtensions;
namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Request message for revoking Technician privileges for a User.
    /// When implemented by an Actor, this message will prohibit the User from acting as a
    /// Technician for the Site managed by the Actor.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RevokeTechnicianRequestMessage")]
    public sealed record RevokeTechnicianRequestMessage : RequestMessage, IRevokeTechnicianRequestMessage
    {
        /// <summary>
        /// Record equality compares EqualityContract, so this request never equals an instance of
        /// another RequestMessage subtype with the same field values.
        /// </summary>
        protected override Type EqualityContract => typeof(RevokeTechnicianRequestMessage);

        /// <summary>
        /// Correlation, actorId and the optional source (null by default) go to the base
        /// constructor; this type only stores technicianId.
        /// </summary>
        public RevokeTechnicianRequestMessage(
            IMessage correlation,
            Guid actorId,
            Guid technicianId,
            RequestSource? source = null
        ) : base(correlation, actorId, source)
        {
            TechnicianId = technicianId;
        }

        internal RevokeTechnicianRequestMessage(JsonElement json) : base(json)
        {
            // Reads the same "technicianId" key that ToJson writes; the base constructor has
            // already consumed the inherited fields.
            TechnicianId = json.GetGuid("technicianId");
        }

        internal RevokeTechnicianRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
            // Uses the caller's prefix and namespace manager so the child is resolved in the same
            // namespace as the base fields.
            TechnicianId = xmlElement.GetGuidFromElement("technicianId", defaultPrefix, nsmgr);
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            // Base members are written before technicianId, so the JSON object lists inherited
            // properties first.
            base.ToJson(writer);
            writer.WriteGuid("technicianId", TechnicianId);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "RevokeTechnicianRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must go out before any child element, because XmlWriter accepts
            // attributes only while the start tag is open.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // The base elements come first, then technicianId, which is the child element order
            // this type produces.
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteGuidToElementAsync("technicianId", null, null, TechnicianId).ConfigureAwait(false);
        }

        /// <summary>
        /// The discriminator "_t" holds the same path string the notification returns as its
        /// RequestType, tying the two messages together.
        /// </summary>
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Actors/Sites/Requests/RevokeTechnician";

        /// <summary>
        /// Id of technician to revoke Technician privileges.
        /// </summary>
        [JsonPropertyName("technicianId")]
        [XmlElement("technicianId")]
        public Guid TechnicianId { get; init; }

        /// <summary>
        /// Wraps this request with the response and target actor id; the notification's constructor
        /// passes all three to its base.
        /// </summary>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
            => new RevokeTechnicianNotificationMessage(this, response, targetActorId);

        /// <summary>
        /// Produces the usual record text form: the type name, " { ", the members, a space when
        /// members were printed, then "}".
        /// </summary>
        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("RevokeTechnicianRequestMessage");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            // The comma is added only when the base printed something, so there is never a leading
            // ", " before TechnicianId.
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("TechnicianId = ");
            builder.Append(TechnicianId.ToString());
            // Always true, since TechnicianId is always printed, so ToString always adds the space
            // before the closing brace.
            return true;
        }
    }

    /// <summary>
    /// Json Serializer
    /// </summary>
    public static class RevokeTechnicianRequestMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RevokeTechnicianRequestMessage GetRevokeTechnicianRequestMessage(this JsonElement element)
        {
            // The JSON constructor is internal, so this and the overloads below are the public way
            // to parse the message from JSON.
            return new RevokeTechnicianRequestMessage(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RevokeTechnicianRequestMessage GetRevokeTechnicianRequestMessage(this JsonElement element, string propertyName)
        {
            return element.GetObject(propertyName, GetRevokeTechnicianRequestMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RevokeTechnicianRequestMessage TryGetRevokeTechnicianRequestMessage(this JsonElement element, string propertyName)
        {
            return element.TryGetObject(propertyName, GetRevokeTechnicianRequestMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RevokeTechnicianRequestMessage> GetRevokeTechnicianRequestMessageArray(this JsonElement element)
        {
            return element.GetObjectArray(GetRevokeTechnicianRequestMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RevokeTechnicianRequestMessage> GetRevokeTechnicianRequestMessageArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, GetRevokeTechnicianRequestMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RevokeTechnicianRequestMessage> TryGetRevokeTechnicianRequestMessageArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, GetRevokeTechnicianRequestMessage);
        }
    }
}
