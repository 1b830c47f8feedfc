#nullable enable

using Torrinix.Graph;
using Torrinix.Messaging;
using System;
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
    /// Notify all interested parties that an Actor has processed the
    /// RevokeTechnicianRequestMessage request message revoking Technician privileges for
    /// a User. This message will prohibit the User from acting as a Technician
    /// for the Site managed by the Actor.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RevokeTechnicianNotificationMessage")]
    public sealed record RevokeTechnicianNotificationMessage : NotificationMessage
    {
        /// <summary>
        /// Construct a New RevokeTechnicianNotificationMessage from a RevokeTechnicianRequestMessage and ResponseMessage.
        /// This message will notify all interested parties that the Actor has processed a
        /// RevokeTechnicianRequestMessage request message revoking Technician privileges for
        /// a User, prohibiting the User from acting as a Technician for the Site managed by the Actor.
        /// </summary>
        /// <param name="request">The RevokeTechnicianRequestMessage originating the notification.</param>
        /// <param name="response">The ResponseMessage indicating the result of the RevokeTechnicianRequestMessage.</param>
        /// <param name="targetActorId">The Actor Id targeted for this notification.</param>
        public RevokeTechnicianNotificationMessage(IRevokeTechnicianRequestMessage request, IResponseMessage response, Guid targetActorId)
            : base(request, response, targetActorId)
        {
        }

        /// <summary>
        /// This declaration gives value equality by exact type, so it never equals a different
        /// notification record that happens to hold the same base data.
        /// </summary>
        protected override Type EqualityContract => typeof(RevokeTechnicianNotificationMessage);

        /// <summary>
        /// There are no fields of its own to read, so all of the state comes from the
        /// NotificationMessage base.
        /// </summary>
        internal RevokeTechnicianNotificationMessage(JsonElement json) : base(json)
        {
        }

        internal RevokeTechnicianNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            // This adds nothing beyond the base. It is kept as the override point for writing any
            // future fields.
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The root name and namespace must match the XmlType attribute so that readers can
            // recognise the element.
            await writer.WriteStartElementAsync(null, "RevokeTechnicianNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// This must equal the Type of RevokeTechnicianRequestMessage,
        /// "Actors/Sites/Requests/RevokeTechnician", so the notification stays tied to its request
        /// kind.
        /// </summary>
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override string RequestType => "Actors/Sites/Requests/RevokeTechnician";

        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("RevokeTechnicianNotificationMessage");
            stringBuilder.Append(" { ");
            // The trailing space is added only when members were printed.
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            // Returns whatever the base returns, because this type adds no members to print.
            return base.PrintMembers(builder);
        }
    }
}
