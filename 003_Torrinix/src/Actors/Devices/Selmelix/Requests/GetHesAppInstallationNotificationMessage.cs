/*
 * Carries the result of a GetHesAppInstallation request as a notification record, and
 * NotificationMessage holds all of its state. It is built from a request, its response and a
 * target actor id, or rebuilt from JSON or an XML element through the companion serializer
 * classes. JSON output is left wholly to the base writer. XML output wraps the base attributes and
 * elements in an element named after the type, in the fixed namespace.
 */
namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    using System;
    using System.Text;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Threading.Tasks;
    using System.Xml;
    using System.Xml.Serialization;
    using Torrinix.Actors.Requests;
    using Torrinix.Messaging;
    using Torrinix.Text.Json;

    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetHesAppInstallationNotificationMessage")]
    public sealed record GetHesAppInstallationNotificationMessage : NotificationMessage, System.IEquatable<GetHesAppInstallationNotificationMessage>
    {
        /// <summary>
        /// Record equality compares EqualityContract, so returning this exact type keeps a base
        /// NotificationMessage with the same data from comparing equal to this one.
        /// </summary>
        protected override Type EqualityContract => typeof(GetHesAppInstallationNotificationMessage);

        public GetHesAppInstallationNotificationMessage(IGetHesAppInstallationRequestMessage request, IResponseMessage response, Guid targetActorId) :
           base(request, response, targetActorId)
        { }

        internal GetHesAppInstallationNotificationMessage(JsonElement json) : base(json) { }

        internal GetHesAppInstallationNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(default, "GetHesAppInstallationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            // Attributes have to be written before any child content, because an XmlWriter rejects
            // attributes once elements are open, so these two calls cannot swap.
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// This is a constant route string, serialized as "_rt" in both JSON and XML.
        /// </summary>
        [XmlElement("_rt")]
        [JsonPropertyName("_rt")]
        public override string RequestType => @"Actors/Devices/Selmelix/Requests/GetHesAppInstallation";

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("GetHesAppInstallationNotificationMessage");
            builder.Append(" { ");
            // PrintMembers reports whether it wrote anything, and the space is added only then, so
            // an empty result prints as "GetHesAppInstallationNotificationMessage { }".
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(GetHesAppInstallationNotificationMessage? other) =>
            ReferenceEquals(this, other) || base.Equals(other);

        /// <summary>
        /// Record with-expressions use this copy constructor, and all copying happens in the base.
        /// </summary>
        private GetHesAppInstallationNotificationMessage(GetHesAppInstallationNotificationMessage original) : base(original)
        { }
    }
}
