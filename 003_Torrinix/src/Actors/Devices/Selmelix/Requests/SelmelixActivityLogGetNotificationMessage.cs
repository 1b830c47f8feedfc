/*
 * Defines the notification message that pairs an activity log get request with its response and is
 * addressed to one target actor. It can be built from a request, a response and an actor id, or
 * rebuilt from a JSON element or an XML element. JSON output is left entirely to the base type.
 * XML output wraps the base attributes and elements in a named element in the
 * urn:ieee:std:2030.5:ns namespace. The two static extension classes at the end route JSON and XML
 * reading through the matching constructors, so callers never call those constructors directly.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Linq;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Threading.Tasks;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    /// <summary>
    /// A <see cref="NotificationMessage"/> implementation for activity log get notifications.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixActivityLogGetNotificationMessage")]
    public sealed record SelmelixActivityLogGetNotificationMessage
        : NotificationMessage,
          IEquatable<SelmelixActivityLogGetNotificationMessage>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SelmelixActivityLogGetNotificationMessage"/> class.
        /// </summary>
        /// <param name="request">The <see cref="ISelmelixActivityLogGetRequestMessage"/>.</param>
        /// <param name="response">The <see cref="IResponseMessage" />.</param>
        /// <param name="targetActorId">The id for the actor that will handle the notification.</param>
        public SelmelixActivityLogGetNotificationMessage(ISelmelixActivityLogGetRequestMessage request, IResponseMessage response, Guid targetActorId)
            : base(request, response, targetActorId)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelmelixActivityLogGetNotificationMessage"/> class.
        /// </summary>  
        /// <param name="json">The <see cref="JsonElement" /> containing the JSON payload.</param>
        internal SelmelixActivityLogGetNotificationMessage(JsonElement json)
            : base(json)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelmelixActivityLogGetNotificationMessage"/> class.
        /// </summary>  
        /// <param name="xmlElement">The <see cref="XmlElement" /> containing the read-only Xml data.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> instance.</param>
        internal SelmelixActivityLogGetNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement, defaultPrefix, nsmgr)
        {
        }

        #endregion
        #region Methods

        /// <inheritdoc/>
        public override void ToJson(Utf8JsonWriter writer)
        {
            // The type adds no JSON members of its own, so the output is exactly what the base
            // writes.
            base.ToJson(writer);
        }

        /// <inheritdoc/>
        public async override ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element name and namespace match the XmlType attribute, and the reading helpers
            // below bind "ns" to the same URI. Passing a null prefix leaves the prefix choice to
            // the writer.
            await writer.WriteStartElementAsync(default(string), "SelmelixActivityLogGetNotificationMessage", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            // Attributes must be written before any child element, because an XmlWriter cannot add
            // attributes to an element once its content has started. Swapping this call with the
            // next one would make the attribute writes fail.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            // Closes the element opened above. Without it, the writer's output is left unbalanced
            // for whatever the caller writes next.
            await writer.WriteEndElementAsync().ConfigureAwait(false);

        }

        /// <inheritdoc/>
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override string RequestType => "Actors/Devices/Selmelix/Requests/SelmelixActivityLogGet";


        #endregion

        #region Object Overrides

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="string" /> that represents this instance.</returns>
        public override string ToString()
        {
            // Starts the text with this type's own name, so the result reads
            // "SelmelixActivityLogGetNotificationMessage { ... }".
            StringBuilder stringBuilder = new StringBuilder();
            _ = stringBuilder.Append(nameof(SelmelixActivityLogGetNotificationMessage));
            _ = stringBuilder.Append(" { ");

            // PrintMembers returns true only when it appended something, so the extra space is
            // added only between members and the closing brace. For example an empty result gives
            // "SelmelixActivityLogGetNotificationMessage { }".
            if (PrintMembers(stringBuilder))
            {
                _ = stringBuilder.Append(' ');
            }

            _ = stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Prints the members of a <see cref="SelmelixActivityLogGetNotificationMessage"/> to an active <see cref="StringBuilder"/> instance.
        /// </summary>
        /// <param name="builder">The <see cref="StringBuilder"/>.</param>
        /// <returns>A value indicating whether the builder is still active to accept additional information.</returns>
        protected override bool PrintMembers(StringBuilder builder)
        {
            // No members are added here, so the printed members are exactly those of the base.
            return base.PrintMembers(builder);
        }

        /// <summary>
        /// Hashing delegates to the base, just as the Equals overload below does. Two instances
        /// that the base considers equal therefore get the same hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <inheritdoc/>
        public bool Equals(SelmelixActivityLogGetNotificationMessage? other) => (object)this == other || base.Equals(other);

        #endregion

        #region Constructors

        /// <summary>
        /// Copy constructor used by record with-expressions. It forwards to the base copy
        /// constructor, so all inherited state is carried into the clone.
        /// </summary>
        private SelmelixActivityLogGetNotificationMessage(SelmelixActivityLogGetNotificationMessage original)
            : base(original)
        {
        }
        #endregion
    }

    /// <summary>
    /// JSON reading helpers, written as extension methods on JsonElement. Every overload funnels
    /// into the single-argument form, which calls the JSON constructor. The overloads that take a
    /// property name hand that method to a shared helper as its converter.
    /// </summary>
    public static class SelmelixActivityLogGetNotificationMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixActivityLogGetNotificationMessage GetSelmelixActivityLogGetNotificationMessage(this JsonElement element)
        {
            // Wraps the element itself, with no property lookup. The element must already be the
            // message object.
            return new SelmelixActivityLogGetNotificationMessage(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixActivityLogGetNotificationMessage GetSelmelixActivityLogGetNotificationMessage(this JsonElement element, string propertyName)
        {
            // Looks up propertyName on element and converts the value with the single-argument
            // overload above.
            return element.GetObject<SelmelixActivityLogGetNotificationMessage>(propertyName, GetSelmelixActivityLogGetNotificationMessage);
        }

        /// <summary>
        /// Same lookup as above, but the nullable return type lets the shared helper report an
        /// absent value as null rather than a message.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixActivityLogGetNotificationMessage? TryGetSelmelixActivityLogGetNotificationMessage(this JsonElement element, string propertyName)
        {
            return element.TryGetObject<SelmelixActivityLogGetNotificationMessage>(propertyName, GetSelmelixActivityLogGetNotificationMessage);
        }
        
        /// <summary>
        /// The element itself is treated as the array, and each item is converted with the
        /// single-argument overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixActivityLogGetNotificationMessage> GetSelmelixActivityLogGetNotificationMessageArray(this JsonElement element)
        {
            return element.GetObjectArray<SelmelixActivityLogGetNotificationMessage>(GetSelmelixActivityLogGetNotificationMessage);
        }

        /// <summary>
        /// The array is read from propertyName rather than from the element itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixActivityLogGetNotificationMessage> GetSelmelixActivityLogGetNotificationMessageArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray<SelmelixActivityLogGetNotificationMessage>(propertyName, GetSelmelixActivityLogGetNotificationMessage);
        }

        /// <summary>
        /// Nullable variant of the property-based array read, so a missing array can come back as
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixActivityLogGetNotificationMessage>? TryGetSelmelixActivityLogGetNotificationMessageArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray<SelmelixActivityLogGetNotificationMessage>(propertyName, GetSelmelixActivityLogGetNotificationMessage);
        }

    }

    /// <summary>
    /// XML reading helpers, written as extension methods on XmlElement. When the caller passes
    /// null, the prefix falls back to "ns" and the namespace manager to one that maps "ns" to the
    /// 2030.5 namespace.
    /// </summary>
    public static class SelmelixActivityLogGetNotificationMessageXmlSerializer
    {

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixActivityLogGetNotificationMessage GetSelmelixActivityLogGetNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Example: calling
            // xmlElement.GetSelmelixActivityLogGetNotificationMessageFromElement() with no other
            // arguments uses the prefix "ns" and a manager built from xmlElement. A
            // caller-supplied manager is used as it is, without being rebuilt.
            return new SelmelixActivityLogGetNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixActivityLogGetNotificationMessage GetSelmelixActivityLogGetNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The element named propertyName is located under xmlElement and converted with the
            // overload above. The defaults are resolved here, before that overload is passed
            // along.
            return xmlElement.GetObjectFromElement<SelmelixActivityLogGetNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogGetNotificationMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixActivityLogGetNotificationMessage? TryGetSelmelixActivityLogGetNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Same lookup as above, but the nullable return type lets an absent element come back
            // as null.
            return xmlElement.TryGetObjectFromElement<SelmelixActivityLogGetNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogGetNotificationMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixActivityLogGetNotificationMessage> GetSelmelixActivityLogGetNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Reads a list of messages found under propertyName, converting each item with the
            // single-element overload.
            return xmlElement.GetObjectArrayFromElement<SelmelixActivityLogGetNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogGetNotificationMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixActivityLogGetNotificationMessage>? TryGetSelmelixActivityLogGetNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Nullable form of the array read, so a missing array can be reported as null rather
            // than a list.
            return xmlElement.TryGetObjectArrayFromElement<SelmelixActivityLogGetNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogGetNotificationMessageFromElement);
        }

    }
}
