/*
 * Defines the request record that carries an ISelmelixGetForecastDataRequest to an actor, and its
 * JSON and XML readers. When read from JSON or XML, the nested "request" payload is read first and
 * then passed to GrainRequestMessage with the source element, which reads the shared fields.
 * ToNotification turns a handled request into a SelmelixGetForecastDataNotificationMessage for a
 * target actor, so this type and that record form a pair. The static extension classes have the
 * same shape as the notification's readers and end in the internal constructors.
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
using Torrinix.Actors;
using Torrinix.Actors.Devices.Selmelix.ForecastData;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Microsoft.Extensions.Logging;


namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    /// <summary>
    /// This XML type name and namespace match the element written by ToXmlAsync.
    /// </summary>
    [XmlType("SelmelixGetForecastDataRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record SelmelixGetForecastDataRequestMessage :
        GrainRequestMessage<ISelmelixGetForecastDataRequest>,
        ISelmelixGetForecastDataRequestMessage
    {
        /// <inheritdoc />
        protected override System.Type EqualityContract => typeof(SelmelixGetForecastDataRequestMessage);


        /// <summary>
        /// The correlation message, target actor ID, payload and optional source all go to the
        /// base; this record keeps nothing extra.
        /// </summary>
        public SelmelixGetForecastDataRequestMessage(
            Messaging.IMessage correlation,
            Guid actorId,
            ISelmelixGetForecastDataRequest request,
            RequestSource? source = default)
        : base(correlation, actorId, request, source)
        {

        }


        /// <summary>
        /// The payload is read from the "request" property before the base constructor runs,
        /// because it is an argument to that constructor; a missing or malformed property stops
        /// construction there.
        /// </summary>
        internal SelmelixGetForecastDataRequestMessage(
            JsonElement json)
        : base(
            SelmelixGetForecastDataRequestJsonSerializer.GetSelmelixGetForecastDataRequest(json, "request"),
            json)
        {

        }


        /// <summary>
        /// The payload comes from the child element named "request", resolved with the same
        /// namespace manager as the message element.
        /// </summary>
        internal SelmelixGetForecastDataRequestMessage(
            XmlElement xmlElement,
            string defaultPrefix,
            XmlNamespaceManager nsmgr)
        : base(
            SelmelixGetForecastDataRequestXmlSerializer.GetSelmelixGetForecastDataRequestFromElement(xmlElement, "request", "", nsmgr),
            xmlElement,
            defaultPrefix,
            nsmgr)
        {

        }


        /// <inheritdoc />
        public override void ToJson(Utf8JsonWriter writer)
        {
            // With no fields declared here, the base output is the whole JSON form, including the
            // payload.
            base.ToJson(writer);
        }


#pragma warning disable CS0618 // Type or member is obsolete

        /// <inheritdoc />
        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type
        {
            get
            {
                // Serialized as "_t"; the notification's RequestType returns the same string,
                // which links the two records.
                return "Actors/Devices/Selmelix/Requests/SelmelixGetForecastData";
            }
        }


#pragma warning restore

        /// <inheritdoc />
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element opened here is named after the type in the 2030.5 namespace, matching
            // the XmlType attribute.
            await writer.WriteStartElementAsync(default, "SelmelixGetForecastDataRequestMessage", "urn:ieee:std:2030.5:ns")
                .ConfigureAwait(false);

            // Attributes come first because XmlWriter rejects attributes once child content has
            // started.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            // Closes the message element, so the writer ends at the depth it had on entry.
            await writer.WriteEndElementAsync()
                .ConfigureAwait(false);
        }



        /// <inheritdoc />
        protected internal override NotificationMessage ToNotification(
            IResponseMessage response,
            Guid targetActorId)
        {
            // The new notification holds this request together with the response and target actor
            // ID; nothing is copied from the request into new fields here.
            return new SelmelixGetForecastDataNotificationMessage(this, response, targetActorId);
        }


        /// <inheritdoc/>
        public override string ToString()
        {
            // Uses the same pattern as the notification: the type name, then " { ", the members,
            // and "}".
            StringBuilder builder = new StringBuilder();
            builder.Append("SelmelixGetForecastDataRequestMessage");
            builder.Append(" { ");
            // When no members are printed, the result is "SelmelixGetForecastDataRequestMessage {
            // }" with a single space.
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }


        /// <inheritdoc />
        protected override bool PrintMembers(StringBuilder builder)
        {
            // Only base members are printed, since this record adds none.
            return base.PrintMembers(builder);
        }


        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Using the base hash alone stays consistent with Equals, because no extra state takes
            // part in comparison.
            return base.GetHashCode();
        }


        /// <inheritdoc />
        public bool Equals(SelmelixGetForecastDataRequestMessage? other)
        {
            // Same instance returns true at once; otherwise base.Equals decides.
            return (ReferenceEquals(this, other) || base.Equals(other));
        }


        /// <summary>
        /// Used by with-expressions; the base copy constructor copies the shared fields.
        /// </summary>
        private SelmelixGetForecastDataRequestMessage(SelmelixGetForecastDataRequestMessage original)
        : base(original)
        {

        }
    }




    /// <summary>
    /// JSON readers that end in the internal constructor, which itself needs a "request" property.
    /// </summary>
    public static class SelmelixGetForecastDataRequestMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastDataRequestMessage
        GetSelmelixGetForecastDataRequestMessage(
            this JsonElement element)
        {
            // The element passed must be the message object, since the constructor reads "request"
            // from it directly.
            return new SelmelixGetForecastDataRequestMessage(element);
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastDataRequestMessage
        GetSelmelixGetForecastDataRequestMessage(
            this JsonElement element,
            string propertyName)
        {
            // Looks up propertyName on the parent and builds the message from that value through a
            // static lambda with no captured state.
            return Torrinix.Text.Json.JsonElementExtensions.GetObject(element, propertyName,
                static message => GetSelmelixGetForecastDataRequestMessage(message));
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastDataRequestMessage?
        TryGetSelmelixGetForecastDataRequestMessage(
            this JsonElement element,
            string propertyName)
        {
            // Nullable counterpart of the lookup above.
            return Torrinix.Text.Json.JsonElementExtensions.TryGetObject(element, propertyName, static message => GetSelmelixGetForecastDataRequestMessage(message));
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastDataRequestMessage>
        GetSelmelixGetForecastDataRequestMessageArray(
            this JsonElement element)
        {
            // The element itself must be the array; each entry is read as one message.
            return Torrinix.Text.Json.JsonElementExtensions.GetObjectArray(element,
                static message => GetSelmelixGetForecastDataRequestMessage(message));
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastDataRequestMessage>
        GetSelmelixGetForecastDataRequestMessageArray(
            this JsonElement element,
            string propertyName)
        {
            // Reads an array held under propertyName on the parent element.
            return Torrinix.Text.Json.JsonElementExtensions.GetObjectArray(element, propertyName,
                static message => GetSelmelixGetForecastDataRequestMessage(message));
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastDataRequestMessage>?
        TryGetSelmelixGetForecastDataRequestMessageArray(
            this JsonElement element,
            string propertyName)
        {
            // Nullable counterpart of the array reader above.
            return Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray(element, propertyName,
                static message => GetSelmelixGetForecastDataRequestMessage(message));
        }
    }




    /// <summary>
    /// XML readers sharing one factory, which supplies the prefix and namespace defaults.
    /// </summary>
    public static class SelmelixGetForecastDataRequestMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastDataRequestMessage
        GetSelmelixGetForecastDataRequestMessageFromElement(
            this XmlElement xmlElement,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
        {
            // With no arguments, the prefix becomes "ns" and a namespace manager for this element
            // maps "ns" to the 2030.5 namespace.
            return new SelmelixGetForecastDataRequestMessage(
                xmlElement,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastDataRequestMessage
        GetSelmelixGetForecastDataRequestMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
        {
            // The factory passed last applies the same defaults to the child element that is
            // found.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix, nsmgr, GetSelmelixGetForecastDataRequestMessageFromElement);
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastDataRequestMessage?
        TryGetSelmelixGetForecastDataRequestMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
        {
            // Nullable variant of the named-child reader.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix, nsmgr, GetSelmelixGetForecastDataRequestMessageFromElement);
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastDataRequestMessage>
        GetSelmelixGetForecastDataRequestMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
        {
            // Each matching element is read through the same factory.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr, GetSelmelixGetForecastDataRequestMessageFromElement);
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastDataRequestMessage>?
        TryGetSelmelixGetForecastDataRequestMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default)
        {
            // Nullable variant of the array reader.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr, GetSelmelixGetForecastDataRequestMessageFromElement);
        }
    }
}
