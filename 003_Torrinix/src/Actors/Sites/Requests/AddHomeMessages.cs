// This file is machine generated. Any changes will be overwritten.

using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Torrinix.Messaging;
using Torrinix.Actors;
using Torrinix.Actors.Devices;
using Torrinix.Actors.Devices.Home;
using Torrinix.Graph;


namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Request record whose payload is an IHomeDefinition, serialized under the XmlType name and
    /// namespace given here; it also implements IAddHomeRequestMessage, which ToNotification relies
    /// on when it passes itself on.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddHomeRequestMessage")]
    public sealed record AddHomeRequestMessage : global::Torrinix.Messaging.RequestMessage<global::Torrinix.Actors.Devices.Home.IHomeDefinition>, global::Torrinix.Actors.Sites.Requests.IAddHomeRequestMessage
    {
        /// <summary>
        /// Returning this type keeps record equality from matching any other RequestMessage type
        /// that carries an equal home definition.
        /// </summary>
        protected override global::System.Type EqualityContract => typeof(AddHomeRequestMessage);

        /// <summary>
        /// The source argument is optional; if it is omitted, the base receives its default value
        /// of null.
        /// </summary>
        public AddHomeRequestMessage(
            global::Torrinix.Messaging.IMessage correlation,
            global::System.Guid actorId,
            global::Torrinix.Actors.Devices.Home.IHomeDefinition request,
            global::Torrinix.Messaging.RequestSource? source = default)
            : base(correlation, actorId, request, source)
        {
        }

        /// <summary>
        /// The home definition is read from the "request" property and handed to the base along
        /// with the whole element, and the base reads the shared message fields from that same
        /// element.
        /// </summary>
        internal AddHomeRequestMessage(global::System.Text.Json.JsonElement json) :
            base(json.GetHomeDefinition("request"), json)
        {
        }

        /// <summary>
        /// The home definition is read from the "request" child element with the resolved namespace
        /// manager before the base reads the shared fields from the same element; the prefix
        /// argument here is an empty string rather than defaultPrefix.
        /// </summary>
        internal AddHomeRequestMessage(global::System.Xml.XmlElement xmlElement, string defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr) 
            : base(xmlElement.GetHomeDefinitionFromElement("request", "", nsmgr),
                xmlElement,
                defaultPrefix,
                nsmgr)
        {
        }

        /// <summary>
        /// Adds nothing beyond what the base writes.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        /// <summary>
        /// Uses the same layout as the notification (start element, attributes, child elements, end
        /// element), and the attributes step must stay before the elements step.
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "AddHomeRequestMessage", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// A fixed type string, serialized as "_t" in both JSON and XML.
        /// </summary>
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Actors/Sites/Requests/AddHome";

        /// <summary>
        /// Turns a handled request into its notification. The cast to IAddHomeRequestMessage always
        /// succeeds because this record implements that interface, and the response and target
        /// actor id pass straight through.
        /// </summary>
        protected internal override global::Torrinix.Messaging.NotificationMessage ToNotification(global::Torrinix.Messaging.IResponseMessage response, global::System.Guid targetActorId)
        {
            return new global::Torrinix.Actors.Sites.Requests.AddHomeNotificationMessage((global::Torrinix.Actors.Sites.Requests.IAddHomeRequestMessage)this, response, targetActorId);
        }

        /// <summary>
        /// Same bracketed format as the notification: "AddHomeRequestMessage { }" when the base
        /// prints no members, with a space before the brace only when members were printed.
        /// </summary>
        public override string ToString()
        {
            var builder = new global::System.Text.StringBuilder();
            builder.Append("AddHomeRequestMessage");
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
            return base.PrintMembers(builder);
        }

        /// <summary>
        /// Hashing and equality both rest on the base, so equal messages always have equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(AddHomeRequestMessage? other)
        {
            // Short-cuts on the same instance; otherwise the base compares the payload and shared
            // fields, and EqualityContract rules out other types.
            return (ReferenceEquals(this, other) || base.Equals((global::Torrinix.Messaging.RequestMessage<global::Torrinix.Actors.Devices.Home.IHomeDefinition>?)other));
        }

        /// <summary>
        /// Copy constructor used by with-expressions; all copying happens in the base.
        /// </summary>
        private AddHomeRequestMessage(AddHomeRequestMessage original)
            : base(original)
        {
        }
    }

    /// <summary>
    /// JSON readers for AddHomeRequestMessage, following the same pattern as the electric-vehicle
    /// readers; every overload ends in the internal JSON constructor, which reads the "request"
    /// payload.
    /// </summary>
    public static class AddHomeRequestMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddHomeRequestMessage GetAddHomeRequestMessage(this global::System.Text.Json.JsonElement element) 
        {
            return new AddHomeRequestMessage(element);
        }
    
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddHomeRequestMessage GetAddHomeRequestMessage(this global::System.Text.Json.JsonElement element, string propertyName) 
        {
            return element.GetObject(propertyName, static x => x.GetAddHomeRequestMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddHomeRequestMessage? TryGetAddHomeRequestMessage(this global::System.Text.Json.JsonElement element, string propertyName) 
        {
            // Nullable result from TryGetObject; callers must handle null.
            return element.TryGetObject(propertyName, static x => x.GetAddHomeRequestMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddHomeRequestMessage> GetAddHomeRequestMessageArray(this global::System.Text.Json.JsonElement element)
        {
            // Reads the element itself as an array and turns each item into one request.
            return element.GetObjectArray(x => x.GetAddHomeRequestMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddHomeRequestMessage> GetAddHomeRequestMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, static x => x.GetAddHomeRequestMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddHomeRequestMessage>? TryGetAddHomeRequestMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, static x => x.GetAddHomeRequestMessage());
        }
    }
}
