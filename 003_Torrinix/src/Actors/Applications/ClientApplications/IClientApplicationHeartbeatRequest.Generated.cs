/*
 * Holds a heartbeat request as one timestamp, CurrentTime, and converts it to and from JSON and
 * XML in the urn:ieee:std:2030.5:ns namespace. The record is built directly or from a parsed
 * JsonElement or XmlElement, and writes itself out through ToJson or ToXmlAsync. Two static
 * extension classes sit on top: each reader either builds the record from the element it is given
 * or hands the single-element reader to a shared Torrinix helper that finds a named property or
 * array. The XML readers supply the prefix "ns" and a matching namespace manager when the caller
 * gives none.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Graph;
using Torrinix.Text.Json;

#pragma warning disable SYSLIB1090
#pragma warning disable SYSLIB1220
namespace Torrinix.Actors.Applications.ClientApplications {
#nullable restore
#pragma warning disable 1591
    /// <summary>
    /// Being a sealed record, two instances compare equal when their CurrentTime values are equal;
    /// the XmlType name and namespace match what ToXmlAsync writes.
    /// </summary>
    [XmlType(TypeName = "ClientApplicationHeartbeatRequest", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record ClientApplicationHeartbeatRequest : IClientApplicationHeartbeatRequest {
#nullable disable
#pragma warning restore 1591
        public ClientApplicationHeartbeatRequest(System.DateTimeOffset currentTime) {
            this.CurrentTime = currentTime;
        }
        /// <summary>
        /// Reads the "currentTime" property; internal, so outside code reaches it through the JSON
        /// extension methods below.
        /// </summary>
        internal ClientApplicationHeartbeatRequest(System.Text.Json.JsonElement json) {
            this.CurrentTime = json.GetDateTimeOffset("currentTime");
        }
        /// <summary>
        /// Looks up the "currentTime" child with the prefix and manager the XML extension methods
        /// pass in after filling their defaults.
        /// </summary>
        internal ClientApplicationHeartbeatRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) {
            this.CurrentTime = xmlElement.GetDateTimeOffsetFromElement("currentTime", defaultPrefix, nsmgr);
        }

        /// <summary>
        /// Writes only the currentTime member and no object braces, so the caller opens and closes
        /// the enclosing JSON object, unlike ToXmlAsync, which writes its own wrapping element.
        /// </summary>
        public void ToJson(System.Text.Json.Utf8JsonWriter writer) {
            writer.WriteDateTimeOffset("currentTime", this.CurrentTime);
        }
        /// <summary>
        /// XmlWriter accepts attributes only between a start element and its first content, so the
        /// steps run in this order: start element, attributes, child elements, end element.
        /// </summary>
        public async System.Threading.Tasks.ValueTask ToXmlAsync(XmlWriter writer) {
            // With a null prefix, XmlWriter decides how to bind the namespace, for example by
            // declaring it as the default namespace.
            await writer.WriteStartElementAsync(null, "ClientApplicationHeartbeatRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        /// <summary>
        /// Returns an already completed ValueTask, because no member is mapped to an XML attribute.
        /// </summary>
        public System.Threading.Tasks.ValueTask WriteXmlAttributesAsync(XmlWriter writer) {
            return default(System.Threading.Tasks.ValueTask);
        }
        public async System.Threading.Tasks.ValueTask WriteXmlElementsAsync(XmlWriter writer) {
            // Uses the same "currentTime" name that the XML constructor looks up.
            await writer.WriteDateTimeOffsetToElementAsync("currentTime", null, null, this.CurrentTime).ConfigureAwait(false);
        }
        /// <summary>
        /// The hand-written readers and writers above repeat the "currentTime" string, so renaming
        /// the member means changing every one of them.
        /// </summary>
        [JsonPropertyName("currentTime"), XmlElement("currentTime")]
        public System.DateTimeOffset CurrentTime { get; init; }
    }
    public static class ClientApplicationHeartbeatRequestJsonSerializer {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ClientApplicationHeartbeatRequest? GetClientApplicationHeartbeatRequest(this System.Text.Json.JsonElement element)
        {
            // Reads the element itself as the request object; the other JSON overloads pass this
            // method as their per-object converter.
            return new ClientApplicationHeartbeatRequest(element);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ClientApplicationHeartbeatRequest? GetClientApplicationHeartbeatRequest(this System.Text.Json.JsonElement element, string propertyName)
        {
            // The property lookup is left to GetObject, which receives the single-element reader
            // above as its converter.
            return element.GetObject(propertyName, GetClientApplicationHeartbeatRequest);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ClientApplicationHeartbeatRequest? TryGetClientApplicationHeartbeatRequest(this System.Text.Json.JsonElement element, string propertyName)
        {
            // Same as the overload above except that it calls TryGetObject.
            return element.TryGetObject(propertyName, GetClientApplicationHeartbeatRequest);
        }
#nullable disable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ClientApplicationHeartbeatRequest> GetClientApplicationHeartbeatRequestArray(this System.Text.Json.JsonElement element)
        {
            // With no property name, the element itself goes to GetObjectArray along with the
            // single-object reader.
            return element.GetObjectArray(GetClientApplicationHeartbeatRequest);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ClientApplicationHeartbeatRequest> GetClientApplicationHeartbeatRequestArray(this System.Text.Json.JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, GetClientApplicationHeartbeatRequest);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ClientApplicationHeartbeatRequest> TryGetClientApplicationHeartbeatRequestArray(this System.Text.Json.JsonElement element, string propertyName)
        {
            // Differs from the overload above only in calling TryGetObjectArray.
            return element.TryGetObjectArray(propertyName, GetClientApplicationHeartbeatRequest);
        }
#nullable restore
    }

    /// <summary>
    /// Each XML reader turns a null prefix into "ns" and a null manager into
    /// DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns") before any lookup.
    /// </summary>
    public static class ClientApplicationHeartbeatRequestXmlSerializer {
#nullable disable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ClientApplicationHeartbeatRequest? GetClientApplicationHeartbeatRequestFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
            // Example: element.GetClientApplicationHeartbeatRequestFromElement() passes "ns" and
            // the generated manager; passing prefix "p" without a manager still gives a manager
            // built for "ns", not "p".
            return new ClientApplicationHeartbeatRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }
#nullable restore
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ClientApplicationHeartbeatRequest? GetClientApplicationHeartbeatRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
            // Defaults are settled here before GetObjectFromElement runs, with the single-element
            // reader as its converter.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetClientApplicationHeartbeatRequestFromElement);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ClientApplicationHeartbeatRequest? TryGetClientApplicationHeartbeatRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
            // Same as the overload above except that it calls TryGetObjectFromElement.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetClientApplicationHeartbeatRequestFromElement);
        }
#nullable disable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ClientApplicationHeartbeatRequest> GetClientApplicationHeartbeatRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetClientApplicationHeartbeatRequestFromElement);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ClientApplicationHeartbeatRequest> TryGetClientApplicationHeartbeatRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
            // Differs from the overload above only in calling TryGetObjectArrayFromElement.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetClientApplicationHeartbeatRequestFromElement);
        }
    }
}
