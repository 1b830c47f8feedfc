/*
 * Defines the notification record that pairs a forecast-data request message with its response and
 * a target actor ID, together with the JSON and XML reader extensions for it. The record adds no
 * state of its own: its constructors pass everything to NotificationMessage, and its overrides
 * either call the base or add a fixed type name. Reading goes through the static extension
 * classes, which call the internal single-element constructors directly or through the Torrinix
 * lookup helpers. Writing XML wraps the base attribute and element output in an element named
 * after the type.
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
using Torrinix.Messaging;
using Microsoft.Extensions.Logging;


namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    /// <summary>
    /// The type name and namespace here match the element that ToXmlAsync writes, so both XML paths
    /// use the same qualified name.
    /// </summary>
    [XmlType("SelmelixGetForecastDataNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record SelmelixGetForecastDataNotificationMessage :
        NotificationMessage
    {
        /// <inheritdoc />
        protected override System.Type EqualityContract => typeof(SelmelixGetForecastDataNotificationMessage);


        /// <summary>
        /// The request must implement ISelmelixGetForecastDataRequestMessage, so this notification
        /// can only wrap the forecast-data request;
        /// SelmelixGetForecastDataRequestMessage.ToNotification uses this constructor.
        /// </summary>
        public SelmelixGetForecastDataNotificationMessage(
            ISelmelixGetForecastDataRequestMessage request,
            IResponseMessage response,
            Guid targetActorId)
        : base(request, response, targetActorId)
        {

        }


        /// <summary>
        /// Reached through SelmelixGetForecastDataNotificationMessageJsonSerializer; the base reads
        /// every field from the element.
        /// </summary>
        internal
        SelmelixGetForecastDataNotificationMessage(
            JsonElement json)
        : base(json)
        {

        }


        /// <summary>
        /// The XML serializer extensions supply the prefix and namespace manager, defaulting them
        /// to "ns" and the 2030.5 namespace when callers pass none.
        /// </summary>
        internal
        SelmelixGetForecastDataNotificationMessage(
            XmlElement xmlElement,
            string defaultPrefix,
            XmlNamespaceManager nsmgr)
        : base(
            xmlElement,
            defaultPrefix,
            nsmgr)
        {

        }


        /// <inheritdoc />
        public override void ToJson(Utf8JsonWriter writer)
        {
            // The record has no fields of its own, so the base output is the complete JSON.
            base.ToJson(writer);
        }


#pragma warning disable CS0618 // Type or member is obsolete

        /// <inheritdoc />
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override string RequestType
        {
            get
            {
                // The constant matches the Type that SelmelixGetForecastDataRequestMessage
                // returns, so a notification names the same request kind as the message it came
                // from.
                return "Actors/Devices/Selmelix/Requests/SelmelixGetForecastData";
            }
        }


#pragma warning restore

        /// <inheritdoc />
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element is opened in the 2030.5 namespace with no explicit prefix, so the writer
            // maps the namespace itself.
            await writer.WriteStartElementAsync(default, "SelmelixGetForecastDataNotificationMessage", "urn:ieee:std:2030.5:ns")
                .ConfigureAwait(false);

            // Attributes must be written before any child content, because XmlWriter only accepts
            // attributes directly after a start element.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            // Closes the element opened above, leaving the writer at the level it had before this
            // call.
            await writer.WriteEndElementAsync()
                .ConfigureAwait(false);
        }


        /// <inheritdoc/>
        public override string ToString()
        {
            // Record-style text, for example "SelmelixGetForecastDataNotificationMessage { ... }".
            StringBuilder builder = new StringBuilder();
            builder.Append("SelmelixGetForecastDataNotificationMessage");
            builder.Append(" { ");
            // If PrintMembers writes nothing and returns false, no extra space is added and the
            // result is "SelmelixGetForecastDataNotificationMessage { }".
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }


        /// <inheritdoc />
        protected override bool PrintMembers(StringBuilder builder)
        {
            // The printed members are the base members only, as this record declares none.
            return base.PrintMembers(builder);
        }


        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The hash comes from the base alone, which stays consistent with Equals because this
            // type adds no compared state.
            return base.GetHashCode();
        }


        /// <inheritdoc />
        public bool Equals(SelmelixGetForecastDataNotificationMessage? other)
        {
            // The reference check skips the base comparison when both sides are the same instance;
            // otherwise the result comes from base.Equals.
            return (ReferenceEquals(this, other) || base.Equals(other));
        }


        /// <summary>
        /// Records use this copy constructor for with-expressions; it copies only what the base
        /// copy constructor copies.
        /// </summary>
        private SelmelixGetForecastDataNotificationMessage(SelmelixGetForecastDataNotificationMessage original)
        : base(original)
        {

        }
    }




    /// <summary>
    /// JSON readers that all end in the internal JsonElement constructor, either directly or
    /// through a static lambda.
    /// </summary>
    public static class SelmelixGetForecastDataNotificationMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastDataNotificationMessage
        GetSelmelixGetForecastDataNotificationMessage(
            this JsonElement element)
        {
            // The element must be the message object itself, not a parent that holds it.
            return new SelmelixGetForecastDataNotificationMessage(element);
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastDataNotificationMessage
        GetSelmelixGetForecastDataNotificationMessage(
            this JsonElement element,
            string propertyName)
        {
            // GetObject picks the named property from the parent and hands it to the lambda; the
            // lambda is static, so each call allocates no closure.
            return Torrinix.Text.Json.JsonElementExtensions.GetObject(element, propertyName,
                static message => GetSelmelixGetForecastDataNotificationMessage(message));
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastDataNotificationMessage?
        TryGetSelmelixGetForecastDataNotificationMessage(
            this JsonElement element,
            string propertyName)
        {
            // Same lookup as the Get variant, but the return type is nullable, so callers must
            // handle null.
            return Torrinix.Text.Json.JsonElementExtensions.TryGetObject(element, propertyName, static message => GetSelmelixGetForecastDataNotificationMessage(message));
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastDataNotificationMessage>
        GetSelmelixGetForecastDataNotificationMessageArray(
            this JsonElement element)
        {
            // Here the element itself is the array, and each item goes through the single-element
            // reader.
            return Torrinix.Text.Json.JsonElementExtensions.GetObjectArray(element,
                static message => GetSelmelixGetForecastDataNotificationMessage(message));
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastDataNotificationMessage>
        GetSelmelixGetForecastDataNotificationMessageArray(
            this JsonElement element,
            string propertyName)
        {
            // Reads the array stored under propertyName on the parent element.
            return Torrinix.Text.Json.JsonElementExtensions.GetObjectArray(element, propertyName,
                static message => GetSelmelixGetForecastDataNotificationMessage(message));
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastDataNotificationMessage>?
        TryGetSelmelixGetForecastDataNotificationMessageArray(
            this JsonElement element,
            string propertyName)
        {
            // Nullable counterpart of the array reader above.
            return Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray(element, propertyName,
                static message => GetSelmelixGetForecastDataNotificationMessage(message));
        }
    }




    /// <summary>
    /// XML readers that share one single-element factory and the "ns" prefix default.
    /// </summary>
    public static class SelmelixGetForecastDataNotificationMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastDataNotificationMessage
        GetSelmelixGetForecastDataNotificationMessageFromElement(
            this XmlElement xmlElement,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
        {
            // With no arguments, for example, the prefix becomes "ns" and a new namespace manager
            // maps "ns" to urn:ieee:std:2030.5:ns for this element.
            return new SelmelixGetForecastDataNotificationMessage(
                xmlElement,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastDataNotificationMessage
        GetSelmelixGetForecastDataNotificationMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
        {
            // The method group passed last is the single-element reader above, so child elements
            // also get its prefix and namespace defaults.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix, nsmgr, GetSelmelixGetForecastDataNotificationMessageFromElement);
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastDataNotificationMessage?
        TryGetSelmelixGetForecastDataNotificationMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
        {
            // Nullable variant of the named-child lookup above.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix, nsmgr, GetSelmelixGetForecastDataNotificationMessageFromElement);
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastDataNotificationMessage>
        GetSelmelixGetForecastDataNotificationMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
        {
            // Each matching element becomes one message through the same factory.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr, GetSelmelixGetForecastDataNotificationMessageFromElement);
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastDataNotificationMessage>?
        TryGetSelmelixGetForecastDataNotificationMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
        {
            // Nullable variant of the array lookup above.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr, GetSelmelixGetForecastDataNotificationMessageFromElement);
        }
    }
}
