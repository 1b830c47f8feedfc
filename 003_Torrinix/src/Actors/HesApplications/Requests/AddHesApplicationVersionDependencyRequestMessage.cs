/*
 * Defines the AddHesApplicationVersionDependency request as a sealed record over
 * RequestMessage<IHesApplicationVersionRequest>, whose single payload is an
 * IHesApplicationVersionRequest held by the base. The public constructor sets the payload
 * directly; the internal JSON and XML constructors read it from a child named request and hand the
 * rest of the element to the base. ToNotification turns a handled request and its response into
 * the matching notification record. Two static classes of extension methods give the public JSON
 * and XML parse path.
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
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Requests
{
    [XmlType("AddHesApplicationVersionDependencyRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record AddHesApplicationVersionDependencyRequestMessage : RequestMessage<IHesApplicationVersionRequest>,
        IAddHesApplicationVersionDependencyRequestMessage,
        IEquatable<AddHesApplicationVersionDependencyRequestMessage>
    {
        /// <inheritdoc />
        protected override Type EqualityContract => typeof(AddHesApplicationVersionDependencyRequestMessage);

        /// <summary>
        /// The source parameter is optional and reaches the base as null when left out;
        /// correlation, actorId and the payload pass through unchanged.
        /// </summary>
        public AddHesApplicationVersionDependencyRequestMessage(IMessage correlation, System.Guid actorId, IHesApplicationVersionRequest request, RequestSource? source = null)
        : base(correlation, actorId, request, source)
        {
        }
        
        /// <summary>
        /// The payload is read from the request property before the base constructor runs, because
        /// it is an argument to that constructor; the base then reads the shared fields from the
        /// same element.
        /// </summary>
        internal AddHesApplicationVersionDependencyRequestMessage(JsonElement json)
            : base(json.GetHesApplicationVersionRequest("request"), json)
        {
        }

        /// <summary>
        /// The payload element "request" is looked up with the caller's default prefix, which the base
        /// also receives for the shared fields.
        /// </summary>
        internal AddHesApplicationVersionDependencyRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement.GetHesApplicationVersionRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
        {
        }

        /// <summary>
        /// All output comes from the base; this record writes nothing of its own.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        /// <summary>
        /// <see cref="IXmlSerialize.ToXmlAsync"/>
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Order matters: the start element, then the attributes, then the child elements, then
            // the end tag, since an XmlWriter cannot take attributes after element content; the
            // name and namespace match the XmlType attribute.
            await writer.WriteStartElementAsync(null, "AddHesApplicationVersionDependencyRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        
        /// <summary>
        /// Serialized as _t; the notification's RequestType holds the same string, so the two have
        /// to change together.
        /// </summary>
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type => "Actors/HesApplications/Requests/AddHesApplicationVersionDependency";

        /// <summary>
        /// Pairs this request with a response and a target actor id in the notification record; the
        /// cast always succeeds because this record implements the interface, and it selects the
        /// notification constructor that takes that interface.
        /// </summary>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, System.Guid targetActorId)
        {
            return new AddHesApplicationVersionDependencyNotificationMessage((IAddHesApplicationVersionDependencyRequestMessage)this, response, targetActorId);
        }


        /// <inheritdoc />
        public override string ToString()
        {
            // Follows the usual record form, for example
            // "AddHesApplicationVersionDependencyRequestMessage { }" when PrintMembers writes
            // nothing, with a space before the brace when it writes members.
            StringBuilder builder = new StringBuilder();
            builder.Append(nameof(AddHesApplicationVersionDependencyRequestMessage));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc />
        protected override bool PrintMembers(StringBuilder builder)
        {
            // Members come only from the base, whose return value decides the trailing space in
            // ToString.
            return base.PrintMembers(builder);
        }


        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Hashing defers to the base just as Equals does, so equal messages hash alike.
            return base.GetHashCode();
        }

        /// <inheritdoc />
        public bool Equals(AddHesApplicationVersionDependencyRequestMessage? other)
        {
            // A call on the same instance returns true at once; every other case, null included,
            // is settled by the base, with EqualityContract fixed to this type.
            return (object)this == other || base.Equals(other);
        }
    }

    /// <summary>
    /// Gives the JSON parse entry points; each builds through the internal JSON constructor, either
    /// directly or as the item factory passed to the shared GetObject, TryGetObject and array
    /// helpers.
    /// </summary>
    public static class AddHesApplicationVersionDependencyRequestMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationVersionDependencyRequestMessage GetAddHesApplicationVersionDependencyRequestMessage(this JsonElement element)
        {
            return new AddHesApplicationVersionDependencyRequestMessage(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationVersionDependencyRequestMessage GetAddHesApplicationVersionDependencyRequestMessage(this JsonElement element, string propertyName)
        {
            return element.GetObject(propertyName, GetAddHesApplicationVersionDependencyRequestMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationVersionDependencyRequestMessage? TryGetAddHesApplicationVersionDependencyRequestMessage(this JsonElement element, string propertyName)
        {
            // This is the same lookup as the Get form above, but its result type is nullable.
            return element.TryGetObject(propertyName, GetAddHesApplicationVersionDependencyRequestMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHesApplicationVersionDependencyRequestMessage> GetAddHesApplicationVersionDependencyRequestMessageArray(this JsonElement element)
        {
            // Reads the element itself as an array rather than a named property.
            return element.GetObjectArray(GetAddHesApplicationVersionDependencyRequestMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHesApplicationVersionDependencyRequestMessage> GetAddHesApplicationVersionDependencyRequestMessageArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, GetAddHesApplicationVersionDependencyRequestMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHesApplicationVersionDependencyRequestMessage>? TryGetAddHesApplicationVersionDependencyRequestMessageArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, GetAddHesApplicationVersionDependencyRequestMessage);
        }
    }

    /// <summary>
    /// Gives the XML parse entry points; when omitted, the prefix becomes ns and the manager is
    /// built on the element to bind ns to the message namespace, so the two defaults resolve
    /// together.
    /// </summary>
    public static class AddHesApplicationVersionDependencyRequestMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationVersionDependencyRequestMessage GetAddHesApplicationVersionDependencyRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // For example, with no prefix or manager, the constructor looks for the request child
            // using the prefix ns and a manager that maps ns to the urn namespace.
            return new AddHesApplicationVersionDependencyRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationVersionDependencyRequestMessage GetAddHesApplicationVersionDependencyRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Finds the child named propertyName with the same defaults, then hands it to the
            // overload above.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesApplicationVersionDependencyRequestMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHesApplicationVersionDependencyRequestMessage? TryGetAddHesApplicationVersionDependencyRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesApplicationVersionDependencyRequestMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHesApplicationVersionDependencyRequestMessage> GetAddHesApplicationVersionDependencyRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesApplicationVersionDependencyRequestMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHesApplicationVersionDependencyRequestMessage>? TryGetAddHesApplicationVersionDependencyRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Mirrors the Get array form, but with a nullable list as its result.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesApplicationVersionDependencyRequestMessageFromElement);
        }
    }
}
