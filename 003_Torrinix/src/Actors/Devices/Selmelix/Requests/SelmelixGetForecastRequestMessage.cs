/*
 * Request record asking a selmelix device actor for a forecast, carrying an
 * ISelmelixGetForecastRequest payload inside the generic RequestMessage envelope. It is built
 * directly from a correlation message and an actor id, or rebuilt from JSON or XML. In the rebuilt
 * case the payload is read from a child named "request" before the base constructor reads the
 * envelope. When a response arrives, ToNotification wraps this request and the response in a
 * SelmelixGetForecastNotificationMessage, whose RequestType repeats this record's Type string.
 * Static reader classes at the end mirror the serializers of the other messages.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    /// <summary>
    /// Request asking a selmelix device actor for its forecast; the XmlType namespace must match the
    /// one written in ToXmlAsync and assumed by the readers.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixGetForecastRequestMessage")]
    public sealed record SelmelixGetForecastRequestMessage : RequestMessage<ISelmelixGetForecastRequest>, ISelmelixGetForecastRequestMessage, IEquatable<SelmelixGetForecastRequestMessage>
    {
        /// <summary>
        /// Overriding the record equality contract keeps other RequestMessage subtypes from
        /// comparing equal to this one.
        /// </summary>
        protected override System.Type EqualityContract => typeof(SelmelixGetForecastRequestMessage);

        /// <summary>
        /// source is optional and passed on unchanged; correlation, actorId and request all go to
        /// the base envelope.
        /// </summary>
        public SelmelixGetForecastRequestMessage(IMessage correlation, Guid actorId, ISelmelixGetForecastRequest request, RequestSource? source = null)
            : base(correlation, actorId, request, source)
        {
        }

        /// <summary>
        /// Reads the payload under "request", casts it to the interface the base constructor takes,
        /// and then passes the same json so the base can read the remaining envelope fields.
        /// </summary>
        internal SelmelixGetForecastRequestMessage(JsonElement json)
            : base((ISelmelixGetForecastRequest)json.GetSelmelixGetForecastRequest(@"request"), json)
        {
        }

        /// <summary>
        /// The nested request element is looked up with an empty string as prefix and the caller's
        /// nsmgr, while the base reads the envelope with defaultPrefix and the same nsmgr.
        /// </summary>
        internal SelmelixGetForecastRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base((ISelmelixGetForecastRequest)xmlElement.GetSelmelixGetForecastRequestFromElement(@"request", @"", nsmgr), xmlElement, defaultPrefix, nsmgr)
        {
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // A null prefix lets the writer decide how to express the namespace, so the output
            // does not depend on the "ns" prefix that the readers default to; attributes must come
            // before child elements.
            await writer.WriteStartElementAsync(null/*prefix*/, @"SelmelixGetForecastRequestMessage", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Type discriminator written as "_t"; the notification writes the same string as "_rt", so
        /// both must change together.
        /// </summary>
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => @"Actors/Devices/Selmelix/Requests/SelmelixGetForecast";

        /// <summary>
        /// Called with the response and the actor to notify, and returns the notification type
        /// paired with this request.
        /// </summary>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        {
            return new SelmelixGetForecastNotificationMessage(this, response, targetActorId);
        }

        #region Equality
        /// <summary>
        /// Builds the record-style text, for example "SelmelixGetForecastRequestMessage { }" when
        /// PrintMembers writes nothing, or "SelmelixGetForecastRequestMessage { A = 1 }" when it
        /// writes "A = 1".
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(@"SelmelixGetForecastRequestMessage");
            builder.Append(@" { ");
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
        /// No fields are added here, so the base hash stays consistent with Equals.
        /// </summary>
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Returns at once for the same instance; otherwise base.Equals compares the equality
        /// contracts and the envelope data.
        /// </summary>
        public bool Equals(SelmelixGetForecastRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

        /// <summary>
        /// Copy constructor used by with expressions; it copies nothing beyond what the base
        /// copies.
        /// </summary>
        private SelmelixGetForecastRequestMessage(SelmelixGetForecastRequestMessage original)
            : base(original)
        {
        }
        #endregion Equality
    }

    /// <summary>
    /// Only the single-element overload constructs a message; the other overloads pass it as a
    /// delegate to the shared JSON helpers, which do the property or array lookup.
    /// </summary>
    public static class SelmelixGetForecastRequestMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastRequestMessage GetSelmelixGetForecastRequestMessage(this JsonElement element)
        {
            return new SelmelixGetForecastRequestMessage(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastRequestMessage GetSelmelixGetForecastRequestMessage(this JsonElement element, string propertyName)
        {
            return element.GetObject(propertyName, GetSelmelixGetForecastRequestMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastRequestMessage TryGetSelmelixGetForecastRequestMessage(this JsonElement element, string propertyName)
        {
            // Goes through TryGetObject, so that helper decides the result when the property is
            // absent.
            return element.TryGetObject(propertyName, GetSelmelixGetForecastRequestMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastRequestMessage> GetSelmelixGetForecastRequestMessageArray(this JsonElement element)
        {
            // Treats element itself as the array and reads each item as one request message.
            return element.GetObjectArray(GetSelmelixGetForecastRequestMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastRequestMessage> GetSelmelixGetForecastRequestMessageArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, GetSelmelixGetForecastRequestMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastRequestMessage> TryGetSelmelixGetForecastRequestMessageArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, GetSelmelixGetForecastRequestMessage);
        }
    }

    /// <summary>
    /// XML readers; each one turns a null prefix into "ns" and a null manager into one that binds
    /// "ns" to urn:ieee:std:2030.5:ns, the namespace ToXmlAsync writes.
    /// </summary>
    public static class SelmelixGetForecastRequestMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastRequestMessage GetSelmelixGetForecastRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Reads xmlElement itself as the message, which makes it the reader that every named
            // and array variant below hands to the shared helpers.
            return new SelmelixGetForecastRequestMessage(xmlElement, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastRequestMessage GetSelmelixGetForecastRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Finds the child named propertyName and reads it with the prefix and manager already
            // resolved here.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetSelmelixGetForecastRequestMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastRequestMessage? TryGetSelmelixGetForecastRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetSelmelixGetForecastRequestMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastRequestMessage> GetSelmelixGetForecastRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetSelmelixGetForecastRequestMessageFromElement);
        }

        /// <summary>
        /// Array form through TryGetObjectArrayFromElement; its result is declared nullable, so
        /// callers must handle null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastRequestMessage>? TryGetSelmelixGetForecastRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetSelmelixGetForecastRequestMessageFromElement);
        }
    }
}
