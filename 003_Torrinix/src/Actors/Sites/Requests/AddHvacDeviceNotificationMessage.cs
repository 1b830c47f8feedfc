/*
 * Defines a notification record that pairs an add-HVAC-device request with its response and a
 * target actor id, and adds no data of its own to NotificationMessage. Each constructor hands its
 * arguments straight to the base, and JSON output is entirely the base's. XML output wraps the
 * base's attributes and child elements in an element named after the type in the IEEE 2030.5
 * namespace. Hashing, equality and printing defer to the base, with EqualityContract naming this
 * type.
 */
namespace Torrinix.Actors.Sites.Requests
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Threading.Tasks;
    using System.Xml;
    using System.Xml.Serialization;
    using Torrinix.Messaging;

    /// <summary/>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddHvacDeviceNotificationMessage")]
    public sealed record AddHvacDeviceNotificationMessage : NotificationMessage,
                                                            IEquatable<AddHvacDeviceNotificationMessage>
    {
        /// <inheritdoc/>
        protected override Type EqualityContract => typeof(AddHvacDeviceNotificationMessage);

        /// <summary/>
        public AddHvacDeviceNotificationMessage(
            IAddHvacDeviceRequestMessage request,
            IResponseMessage response,
            Guid targetActorId) : base(request,
                response,
                targetActorId)
        {
        }

        /// <summary>
        /// GetAddHvacDeviceNotificationMessage reaches this constructor, and the base reads every
        /// field because this record declares none.
        /// </summary>
        internal AddHvacDeviceNotificationMessage(JsonElement json) : base(json)
        {
        }

        /// <summary>
        /// When a caller passes null, the XML extension methods supply "ns" and the element's
        /// default namespace manager, so both values arrive non-null on that path.
        /// </summary>
        internal AddHvacDeviceNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
        }

        /// <inheritdoc />
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        /// <inheritdoc />
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // A null prefix lets the writer choose or declare a prefix for the 2030.5 namespace
            // itself.
            await writer.WriteStartElementAsync(null, "AddHvacDeviceNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must come before child elements, because an XmlWriter cannot add
            // attributes to an element once content has been written into it.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc />
        [JsonPropertyName("_rt"), XmlElement("_rt")]
        public override string RequestType => "Actors/Sites/Requests/AddHvacDevice";

        /// <inheritdoc/>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("AddHvacDeviceNotificationMessage");
            builder.Append(" { ");
            // PrintMembers reports whether it appended anything, and only then is a space added.
            // The result is "AddHvacDeviceNotificationMessage { X = 1 }", or
            // "AddHvacDeviceNotificationMessage { }" when nothing is printed.
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

        /// <inheritdoc/>
        public override int GetHashCode() => base.GetHashCode();

        /// <inheritdoc />
        public bool Equals(AddHvacDeviceNotificationMessage other) => ((object)this == other) || base.Equals(other);

        // Copy constructor.
        private AddHvacDeviceNotificationMessage(AddHvacDeviceNotificationMessage original) : base(original)
        {
        }
    }
}
