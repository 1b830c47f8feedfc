/*
 * Defines the notification record that announces the reply to a set-configuration request, along
 * with two extension classes that create it from JSON and from XML. The record pairs a request
 * with its response and a target actor id. All its fields, its equality and its serialization
 * bodies come from NotificationMessage, and it adds only the "_rt" request-type string and its own
 * XML element name. In both extension classes the single-element method calls a constructor
 * directly, and every other method passes that method as the factory to a generic object or array
 * helper.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    /// <summary>
    /// Instances are written as elements in the urn:ieee:std:2030.5:ns namespace under this type
    /// name, which is the same name that ToXmlAsync writes.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SetConfigurationGrainNotificationMessage")]
    public sealed record SetConfigurationGrainNotificationMessage : NotificationMessage, IEquatable<SetConfigurationGrainNotificationMessage>
    {
        /// <summary>
        /// Returning this exact type stops record equality from treating another
        /// NotificationMessage subtype with the same request, response and target as equal.
        /// </summary>
        protected override Type EqualityContract => typeof(SetConfigurationGrainNotificationMessage);

        /// <summary>
        /// Takes the request interface rather than the concrete record, so any
        /// ISetConfigurationGrainRequestMessage implementation can be paired with its response.
        /// </summary>
        public SetConfigurationGrainNotificationMessage(ISetConfigurationGrainRequestMessage request, IResponseMessage response, Guid targetActorId)
            : base(request, response, targetActorId)
        {

        }

        internal SetConfigurationGrainNotificationMessage(JsonElement json) : base(json)
        {

        }

        /// <summary>
        /// defaultPrefix may be null here; the XML helper below replaces null with "ns" before
        /// calling.
        /// </summary>
        internal SetConfigurationGrainNotificationMessage(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Writes the wrapper element, then the attributes, then the children, then the closing
            // tag; attributes must come before child content in XmlWriter, so the middle two calls
            // cannot be swapped.
            await writer.WriteStartElementAsync(default!, nameof(SetConfigurationGrainNotificationMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// A fixed string that names the request type, serialized under "_rt" in both JSON and XML;
        /// it is constant for the class and is not read from the wrapped request.
        /// </summary>
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override string RequestType => "Actors/Devices/Selmelix/Requests/SetConfigurationGrain";

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append(nameof(SetConfigurationGrainNotificationMessage));
            sb.Append(" { ");
            // The space is appended only when members were printed, which gives
            // "SetConfigurationGrainNotificationMessage { }" for an empty list.
            if (PrintMembers(sb))
                sb.Append(' ');
            sb.Append('}');
            return sb.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// The same reference returns true at once; otherwise the base comparison, which includes
        /// EqualityContract, decides.
        /// </summary>
        public bool Equals(SetConfigurationGrainNotificationMessage? other)
        {
            return ReferenceEquals(this, other) || base.Equals(other);
        }
    }

    /// <summary>
    /// Extension methods over JsonElement; every overload funnels into the single-argument method,
    /// which calls the JSON constructor.
    /// </summary>
    public static class SetConfigurationGrainNotificationMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetConfigurationGrainNotificationMessage GetSetConfigurationGrainNotificationMessage(this JsonElement element) => new SetConfigurationGrainNotificationMessage(element);

        /// <summary>
        /// Passes the single-element creator as the factory, so the named property becomes a
        /// message through the same constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetConfigurationGrainNotificationMessage GetSetConfigurationGrainNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetSetConfigurationGrainNotificationMessage);

        /// <summary>
        /// Differs from the method above only in routing through TryGetObject instead of GetObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetConfigurationGrainNotificationMessage TryGetSetConfigurationGrainNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetSetConfigurationGrainNotificationMessage);

        /// <summary>
        /// Each array entry is built with the same single-element creator; this overload works on
        /// the element itself, and the next one works on a named property.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetConfigurationGrainNotificationMessage> GetSetConfigurationGrainNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetSetConfigurationGrainNotificationMessage);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetConfigurationGrainNotificationMessage> GetSetConfigurationGrainNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetSetConfigurationGrainNotificationMessage);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetConfigurationGrainNotificationMessage> TryGetSetConfigurationGrainNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetSetConfigurationGrainNotificationMessage);
    }

    /// <summary>
    /// The XML counterpart of the JSON class: each method resolves a null defaultPrefix to "ns" and
    /// a null nsmgr to xmlElement.DefaultNamespaceManager() before anything is read.
    /// </summary>
    public static class SetConfigurationGrainNotificationMessageXmlSerializer
    {
        /// <summary>
        /// Deserialize a IEEE 2030.5 XML to a <see cref="SetConfigurationGrainNotificationMessage"/>.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetConfigurationGrainNotificationMessage GetSetConfigurationGrainNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => new SetConfigurationGrainNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

        /// <summary>
        /// For example, a call with only propertyName passes "ns" and the element's default
        /// namespace manager to GetObjectFromElement, together with the single-element creator as
        /// the factory.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetConfigurationGrainNotificationMessage GetSetConfigurationGrainNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetConfigurationGrainNotificationMessageFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetConfigurationGrainNotificationMessage TryGetSetConfigurationGrainNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetConfigurationGrainNotificationMessageFromElement);

        /// <summary>
        /// The array forms reuse the single-element creator for each entry, with the same prefix
        /// and namespace-manager defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetConfigurationGrainNotificationMessage> GetSetConfigurationGrainNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetConfigurationGrainNotificationMessageFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetConfigurationGrainNotificationMessage> TryGetSetConfigurationGrainNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetConfigurationGrainNotificationMessageFromElement);
    }
}
