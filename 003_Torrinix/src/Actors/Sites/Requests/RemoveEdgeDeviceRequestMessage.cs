/*
 * Reads and writes request and notification messages for removing an edge device and adding an
 * electric vehicle, as JSON and as XML in the IEEE 2030.5 namespace. Parsing enters through the
 * static extension classes, which call the records' internal constructors. Those constructors read
 * the nested "request" payload themselves and hand the rest of the element to the base message
 * class. Writing goes the other way through ToJson and ToXmlAsync.
 * AddElectricVehicleRequestMessage.ToNotification pairs a request with its response to build the
 * matching notification record.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using Torrinix;
using Torrinix.Messaging;
using Torrinix.Actors.Devices.ElectricVehicles;
using Torrinix.Graph;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Extension readers on JsonElement; the single-argument overload is the only one that
    /// constructs a message, and every other overload passes it as the per-item factory.
    /// </summary>
    public static class RemoveEdgeDeviceRequestMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveEdgeDeviceRequestMessage GetRemoveEdgeDeviceRequestMessage(this JsonElement element) => new(element);
        /// <summary>
        /// The method group resolves to the one-parameter overload because that is the only one
        /// matching a JsonElement-to-message factory, so the named property's value is parsed by
        /// the constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveEdgeDeviceRequestMessage GetRemoveEdgeDeviceRequestMessage(this JsonElement element, string propertyName) => element.GetObject<RemoveEdgeDeviceRequestMessage>(propertyName, GetRemoveEdgeDeviceRequestMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveEdgeDeviceRequestMessage TryGetRemoveEdgeDeviceRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetRemoveEdgeDeviceRequestMessage);
        /// <summary>
        /// Same factory applied per array item; the element itself is treated as the array, while
        /// the next overload first looks up a named property.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveEdgeDeviceRequestMessage> GetRemoveEdgeDeviceRequestMessageArray(this JsonElement element) => element.GetObjectArray<RemoveEdgeDeviceRequestMessage>(GetRemoveEdgeDeviceRequestMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveEdgeDeviceRequestMessage> GetRemoveEdgeDeviceRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray<RemoveEdgeDeviceRequestMessage>(propertyName, GetRemoveEdgeDeviceRequestMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveEdgeDeviceRequestMessage> TryGetRemoveEdgeDeviceRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetRemoveEdgeDeviceRequestMessage);
    } /* RemoveEdgeDeviceRequestMessageJsonSerializer */
} /* Torrinix.Actors.Sites.Requests */
namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// XML counterparts of the JSON readers; each overload settles a prefix and a namespace manager
    /// before parsing.
    /// </summary>
    public static class RemoveEdgeDeviceRequestMessageXmlSerializer
    {
        /// <summary>
        /// Arguments are evaluated left to right, so defaultPrefix ??= "ns" has already run when
        /// DefaultNamespaceManager is called; with no arguments, the manager binds "ns" to the
        /// 2030.5 namespace. A caller-supplied nsmgr short-circuits the ?? and is used unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveEdgeDeviceRequestMessage GetRemoveEdgeDeviceRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ??= "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultNamespace: "urn:ieee:std:2030.5:ns", defaultPrefix: defaultPrefix));
        /// <summary>
        /// The resolved prefix and manager are passed alongside the element-only overload, so the
        /// named child and the message built from it share one namespace manager instead of each
        /// building their own.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveEdgeDeviceRequestMessage GetRemoveEdgeDeviceRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ??= "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultNamespace: "urn:ieee:std:2030.5:ns", defaultPrefix: defaultPrefix),GetRemoveEdgeDeviceRequestMessageFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveEdgeDeviceRequestMessage TryGetRemoveEdgeDeviceRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ??= "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultNamespace: "urn:ieee:std:2030.5:ns", defaultPrefix: defaultPrefix), GetRemoveEdgeDeviceRequestMessageFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveEdgeDeviceRequestMessage> GetRemoveEdgeDeviceRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ??= "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultNamespace: "urn:ieee:std:2030.5:ns", defaultPrefix: defaultPrefix), GetRemoveEdgeDeviceRequestMessageFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveEdgeDeviceRequestMessage> TryGetRemoveEdgeDeviceRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ??= "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultNamespace: "urn:ieee:std:2030.5:ns", defaultPrefix: defaultPrefix), GetRemoveEdgeDeviceRequestMessageFromElement);
    } /* RemoveEdgeDeviceRequestMessageXmlSerializer */
} /* Torrinix.Actors.Sites.Requests */
namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Notification record carrying a remove-edge-device request payload together with its response
    /// and the actor it targets; it adds no fields of its own, so equality, hashing and printing
    /// all defer to the base.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveEdgeDeviceNotificationMessage")]
    public sealed record RemoveEdgeDeviceNotificationMessage : NotificationMessage<IRemoveEdgeDeviceRequest>, IEquatable<RemoveEdgeDeviceNotificationMessage>
    {
        /// <summary>
        /// Equality compares this contract, so a base-typed or differently typed message with the
        /// same field values never equals this record.
        /// </summary>
        protected override Type EqualityContract => typeof(RemoveEdgeDeviceNotificationMessage);
        /// <summary>
        /// The request must also implement IRequestMessage&lt;IRemoveEdgeDeviceRequest&gt;; the
        /// cast pulls out its payload for the base, and if the interface is missing it throws
        /// InvalidCastException.
        /// </summary>
        public RemoveEdgeDeviceNotificationMessage(IRemoveEdgeDeviceRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, ((IRequestMessage<IRemoveEdgeDeviceRequest>)request).Request, response, targetActorId) { }
        /// <summary>
        /// The "request" property is parsed here as a remove-edge-device payload, and the whole
        /// element is then passed on for the remaining shared fields.
        /// </summary>
        internal RemoveEdgeDeviceNotificationMessage(JsonElement json) : base(json.GetRemoveEdgeDeviceRequest("request"), json) { }  // ACT4-JSON
        internal RemoveEdgeDeviceNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetRemoveEdgeDeviceRequestFromElement("request","",nsmgr), xmlElement, defaultPrefix, nsmgr) { }  // ACT4-Xml
        public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer); // ACT4-JSON
        /// <summary>
        /// Writes the element name, then attributes, then child elements, and closes the element;
        /// each await uses ConfigureAwait(false) so continuations do not need the caller's
        /// synchronization context.
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer) // ACT4-Xml
        {
            // A null prefix leaves the writer to pick the prefix for the 2030.5 namespace.
            await writer.WriteStartElementAsync(prefix: null, localName: "RemoveEdgeDeviceNotificationMessage", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes have to follow the start tag immediately; once child elements are
            // written, the start tag is closed and no more attributes can be added.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        /// <summary>
        /// The notification reports which request kind it wraps under "_rt", separate from the "_t"
        /// key that request messages use for their own type.
        /// </summary>
        [JsonPropertyName("_rt"), XmlElement("_rt")]
        public override string RequestType => "Actors/Sites/Requests/RemoveEdgeDevice";
        /// <summary>
        /// Builds the usual record text form by hand, with the concrete type name, so the output
        /// names this record rather than a base class.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("RemoveEdgeDeviceNotificationMessage"); // name
            builder.Append(" { "); // begin
            // PrintMembers returns true only if it wrote something: a payload with members gives
            // "RemoveEdgeDeviceNotificationMessage { A = 1 }", and one without gives
            // "RemoveEdgeDeviceNotificationMessage { }".
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}'); // end
            return builder.ToString();
        }
        protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
        /// <summary>
        /// With no extra fields, the base hash stays consistent with the base-driven Equals below.
        /// </summary>
        public override int GetHashCode() => base.GetHashCode();
        /// <summary>
        /// The reference check returns early for the same instance; otherwise the base comparison,
        /// which includes EqualityContract, decides.
        /// </summary>
        public bool Equals(RemoveEdgeDeviceNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
        /// <summary>
        /// Copy constructor used by record cloning, such as a with-expression; it copies only
        /// through the base because this type has no state of its own.
        /// </summary>
        private RemoveEdgeDeviceNotificationMessage(RemoveEdgeDeviceNotificationMessage original) : base(original) { }
    } /* RemoveEdgeDeviceNotificationMessage */
} /* Torrinix.Actors.Sites.Requests */
namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Same reader shapes as the request JSON serializer, built around the notification's internal
    /// JSON constructor.
    /// </summary>
    public static class RemoveEdgeDeviceNotificationMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveEdgeDeviceNotificationMessage GetRemoveEdgeDeviceNotificationMessage(this JsonElement element) => new(element);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveEdgeDeviceNotificationMessage GetRemoveEdgeDeviceNotificationMessage(this JsonElement element, string propertyName) => element.GetObject<RemoveEdgeDeviceNotificationMessage>(propertyName, GetRemoveEdgeDeviceNotificationMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveEdgeDeviceNotificationMessage TryGetRemoveEdgeDeviceNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetRemoveEdgeDeviceNotificationMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveEdgeDeviceNotificationMessage> GetRemoveEdgeDeviceNotificationMessageArray(this JsonElement element) => element.GetObjectArray<RemoveEdgeDeviceNotificationMessage>(GetRemoveEdgeDeviceNotificationMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveEdgeDeviceNotificationMessage> GetRemoveEdgeDeviceNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray<RemoveEdgeDeviceNotificationMessage>(propertyName, GetRemoveEdgeDeviceNotificationMessage);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveEdgeDeviceNotificationMessage> TryGetRemoveEdgeDeviceNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetRemoveEdgeDeviceNotificationMessage);
    } /* RemoveEdgeDeviceNotificationMessageJsonSerializer */
} /* Torrinix.Actors.Sites.Requests */
namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Same prefix and namespace-manager resolution as the request XML serializer, ending in the
    /// notification's internal XML constructor.
    /// </summary>
    public static class RemoveEdgeDeviceNotificationMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveEdgeDeviceNotificationMessage GetRemoveEdgeDeviceNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ??= "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultNamespace: "urn:ieee:std:2030.5:ns", defaultPrefix: defaultPrefix));
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveEdgeDeviceNotificationMessage GetRemoveEdgeDeviceNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ??= "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultNamespace: "urn:ieee:std:2030.5:ns", defaultPrefix: defaultPrefix),GetRemoveEdgeDeviceNotificationMessageFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveEdgeDeviceNotificationMessage TryGetRemoveEdgeDeviceNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ??= "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultNamespace: "urn:ieee:std:2030.5:ns", defaultPrefix: defaultPrefix), GetRemoveEdgeDeviceNotificationMessageFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveEdgeDeviceNotificationMessage> GetRemoveEdgeDeviceNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ??= "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultNamespace: "urn:ieee:std:2030.5:ns", defaultPrefix: defaultPrefix), GetRemoveEdgeDeviceNotificationMessageFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveEdgeDeviceNotificationMessage> TryGetRemoveEdgeDeviceNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ??= "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultNamespace: "urn:ieee:std:2030.5:ns", defaultPrefix: defaultPrefix), GetRemoveEdgeDeviceNotificationMessageFromElement);
    } /* RemoveEdgeDeviceNotificationMessageXmlSerializer */
} /* Torrinix.Actors.Sites.Requests */
namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Request record whose payload is an electric vehicle definition; like the notification, it
    /// adds no fields, so equality and printing come from the base.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddElectricVehicleRequestMessage")]
    public sealed record AddElectricVehicleRequestMessage : RequestMessage<IElectricVehicleDefinition>, IAddElectricVehicleRequestMessage, IEquatable<AddElectricVehicleRequestMessage>
    {
        protected override Type EqualityContract => typeof(AddElectricVehicleRequestMessage);
        /// <summary>
        /// Public entry for creating a new request: correlation, target actor id and payload are
        /// passed straight to the base, and source may be left null.
        /// </summary>
        public AddElectricVehicleRequestMessage(IMessage correlation, Guid actorId, IElectricVehicleDefinition request, RequestSource? source = null) : base(correlation, actorId, request, source) { }
        /// <summary>
        /// The "request" property is read as an electric vehicle definition, and the base then
        /// reads the other shared fields from the same element.
        /// </summary>
        internal AddElectricVehicleRequestMessage(JsonElement json) : base(json.GetElectricVehicleDefinition("request"), json) { }  // ACT4-JSON
        internal AddElectricVehicleRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetElectricVehicleDefinitionFromElement("request","",nsmgr), xmlElement, defaultPrefix, nsmgr) { }  // ACT4-Xml
        public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer); // ACT4-JSON
        public override async ValueTask ToXmlAsync(XmlWriter writer) // ACT4-Xml
        {
            await writer.WriteStartElementAsync(prefix: null, localName: "AddElectricVehicleRequestMessage", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        /// <summary>
        /// Type string written under "_t" in both JSON and XML; readers can use it to tell which
        /// message kind an element holds.
        /// </summary>
        [JsonPropertyName("_t"), XmlElement("_t")] public override string Type => "Actors/Sites/Requests/AddElectricVehicle";
        /// <summary>
        /// Builds the matching notification from this request, the response and the actor to
        /// notify, which keeps each request type paired with its own notification type.
        /// </summary>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new AddElectricVehicleNotificationMessage(this, response, targetActorId);
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("AddElectricVehicleRequestMessage"); // name
            builder.Append(" { "); // begin
            // Same spacing rule as the notification's ToString: the extra space appears only when
            // PrintMembers wrote members.
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}'); // end
            return builder.ToString();
        }
        protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
        public override int GetHashCode() => base.GetHashCode();
        /// <summary>
        /// Unlike the notification's Equals, the parameter is not marked nullable; a null argument
        /// fails the reference check and is left to the base comparison.
        /// </summary>
        public bool Equals(AddElectricVehicleRequestMessage other) => ReferenceEquals(this, other) || base.Equals(other);
        /// <summary>
        /// Copy constructor used by cloning and with-expressions, delegating all copying to the
        /// base.
        /// </summary>
        private AddElectricVehicleRequestMessage(AddElectricVehicleRequestMessage original) : base(original) { }
    } /* AddElectricVehicleRequestMessage */
} /* Torrinix.Actors.Sites.Requests */
