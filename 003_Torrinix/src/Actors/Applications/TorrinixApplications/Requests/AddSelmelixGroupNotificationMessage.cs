/*
 * Turns JSON and XML elements into the request and notification message records of this namespace,
 * and writes the notification back out. Each serializer class has one base overload that calls a
 * record's internal constructor directly. The other overloads hand that base overload, as a
 * callback, to shared helpers that pick out a named property or an array. The XML overloads
 * resolve a missing prefix to "ns" and a missing namespace manager to one built from the element
 * before the helpers run, so every callback gets non-null values. The notification record adds no
 * state of its own: construction, JSON output, printing, hashing and equality all forward to
 * NotificationMessage.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using DefaultPrefix = System.String;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests {

    /// <summary>
    /// JSON readers for the request message; every overload ends in the single-element form, which
    /// passes the element straight to the record's constructor.
    /// </summary>
    public static class AddSelmelixGroupRequestMessageJsonSerializer {

        /// <summary>
        /// The element must itself be the message object; no property lookup happens here.
        /// </summary>
        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static AddSelmelixGroupRequestMessage GetAddSelmelixGroupRequestMessage(this JsonElement element)
            => new AddSelmelixGroupRequestMessage(element);

        /// <summary>
        /// Looks up propertyName on element and converts its value with the single-element
        /// overload; the static lambda captures nothing, so no closure is allocated per call.
        /// </summary>
        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static AddSelmelixGroupRequestMessage GetAddSelmelixGroupRequestMessage(this JsonElement element,string propertyName)
            => element.GetObject(propertyName,static e => e.GetAddSelmelixGroupRequestMessage());

        /// <summary>
        /// Same lookup as the Get form but routed through TryGetObject, so the missing-property
        /// case follows that helper's rules.
        /// </summary>
        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static AddSelmelixGroupRequestMessage TryGetAddSelmelixGroupRequestMessage(this JsonElement element,string propertyName)
            => element.TryGetObject(propertyName,static e => e.GetAddSelmelixGroupRequestMessage());

        /// <summary>
        /// Without a property name, element itself is the JSON array, and each item is converted by
        /// the single-element overload.
        /// </summary>
        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<AddSelmelixGroupRequestMessage> GetAddSelmelixGroupRequestMessageArray(this JsonElement element)
            => element.GetObjectArray(static e => e.GetAddSelmelixGroupRequestMessage());

        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<AddSelmelixGroupRequestMessage> GetAddSelmelixGroupRequestMessageArray(this JsonElement element,string propertyName)
            => element.GetObjectArray(propertyName,static e => e.GetAddSelmelixGroupRequestMessage());

        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<AddSelmelixGroupRequestMessage> TryGetAddSelmelixGroupRequestMessageArray(this JsonElement element,string propertyName)
            => element.TryGetObjectArray(propertyName,static e => e.GetAddSelmelixGroupRequestMessage());
    }

    /// <summary>
    /// XML readers for the request message; each overload fills in the "ns" prefix and a namespace
    /// manager only when the caller passes none.
    /// </summary>
    public static class AddSelmelixGroupRequestMessageXmlSerializer {

        /// <summary>
        /// With no optional arguments, the prefix becomes "ns" and the manager comes from
        /// DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"); a caller-supplied prefix does
        /// not change how that default manager is built.
        /// </summary>
        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static AddSelmelixGroupRequestMessage GetAddSelmelixGroupRequestMessageFromElement(this XmlElement xmlElement, DefaultPrefix? defaultPrefix = null,XmlNamespaceManager? nsmgr = null)
            => new AddSelmelixGroupRequestMessage(xmlElement,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// The method group resolves to the three-argument overload above, which receives the
        /// already resolved prefix and manager for the child element.
        /// </summary>
        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static AddSelmelixGroupRequestMessage GetAddSelmelixGroupRequestMessageFromElement(this XmlElement xmlElement, string propertyName,DefaultPrefix? defaultPrefix = null,XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(propertyName,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"),GetAddSelmelixGroupRequestMessageFromElement);

        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static AddSelmelixGroupRequestMessage TryGetAddSelmelixGroupRequestMessageFromElement(this XmlElement xmlElement, string propertyName,DefaultPrefix? defaultPrefix = null,XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(propertyName,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"),GetAddSelmelixGroupRequestMessageFromElement);

        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<AddSelmelixGroupRequestMessage> GetAddSelmelixGroupRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName,DefaultPrefix? defaultPrefix = null,XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(propertyName,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"),GetAddSelmelixGroupRequestMessageFromElement);

        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<AddSelmelixGroupRequestMessage> TryGetAddSelmelixGroupRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName,DefaultPrefix? defaultPrefix = null,XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"),GetAddSelmelixGroupRequestMessageFromElement);
    }

    /// <summary>
    /// The notification record keeps all its data in NotificationMessage; this type only fixes the
    /// XML element name, the request type string and its record identity.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="AddSelmelixGroupNotificationMessage")]
    public sealed record AddSelmelixGroupNotificationMessage : NotificationMessage, IEquatable<AddSelmelixGroupNotificationMessage> {

        /// <summary>
        /// Under the record equality pattern, this type is compared alongside the base members, so
        /// a notification of another subtype with equal base data does not compare equal.
        /// </summary>
        protected sealed override Type EqualityContract => typeof(AddSelmelixGroupNotificationMessage);

        /// <summary>
        /// Accepts only the IAddSelmelixGroupRequestMessage form of request, which ties this
        /// notification to that request kind.
        /// </summary>
        public AddSelmelixGroupNotificationMessage(IAddSelmelixGroupRequestMessage request, IResponseMessage response, Guid targetActorId)
            : base(request, response, targetActorId) { }

        /// <summary>
        /// Used by the JSON serializer class below; the base constructor reads every field.
        /// </summary>
        internal AddSelmelixGroupNotificationMessage(JsonElement json) : base(json) { }

        /// <summary>
        /// Used by the XML serializer class below after the prefix and manager defaults are
        /// resolved there.
        /// </summary>
        internal AddSelmelixGroupNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

        /// <summary>
        /// No members of its own, so the JSON body is exactly the base output.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer) {
            base.ToJson(writer);
        }

        /// <summary>
        /// The order is start element, attributes, child elements, end element; attributes must be
        /// written before any child content, or the writer cannot attach them to the open element.
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer) {
            // With a null prefix, XmlWriter looks up a prefix already bound to the namespace, or
            // else declares that namespace as the default on this element.
            await writer.WriteStartElementAsync((String?) null,"AddSelmelixGroupNotificationMessage","urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Fixed string exposed as "_rt" in JSON and XML; it names this message's request kind.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("_rt")]
        [global::System.Xml.Serialization.XmlElementAttribute("_rt")]
        public override String? RequestType => "Actors/Applications/TorrinixApplications/Requests/AddSelmelixGroup";

        /// <summary>
        /// Builds "AddSelmelixGroupNotificationMessage { " followed by the base members and "}".
        /// </summary>
        public override string ToString() {
            var builder = new System.Text.StringBuilder();
            builder.Append("AddSelmelixGroupNotificationMessage");
            builder.Append(" { ");
            // A space is added before the closing brace only when the base printed any members,
            // giving "AddSelmelixGroupNotificationMessage { ... }".
            if (this.PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Sealed so no subtype can change the printed members; it prints only what the base
        /// prints.
        /// </summary>
        protected sealed override bool PrintMembers(System.Text.StringBuilder builder) {
            return base.PrintMembers(builder);
        }

        /// <summary>
        /// Matches Equals, which adds no fields, so equal notifications keep equal hash codes.
        /// </summary>
        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// A reference match short-circuits; otherwise the base compares contracts and data, and a
        /// null other is left to the base.
        /// </summary>
        public bool Equals(AddSelmelixGroupNotificationMessage? other)
            => ReferenceEquals(this, other) || base.Equals(other);

        /// <summary>
        /// Copy constructor used by record 'with' expressions; the base copies all state.
        /// </summary>
        private AddSelmelixGroupNotificationMessage(AddSelmelixGroupNotificationMessage original) : base(original) { }
    }

    /// <summary>
    /// JSON readers for the notification, built like the request readers above.
    /// </summary>
    public static class AddSelmelixGroupNotificationMessageJsonSerializer {

        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static AddSelmelixGroupNotificationMessage GetAddSelmelixGroupNotificationMessage(this JsonElement element)
            => new AddSelmelixGroupNotificationMessage(element);

        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static AddSelmelixGroupNotificationMessage GetAddSelmelixGroupNotificationMessage(this JsonElement element,string propertyName)
            => element.GetObject(propertyName,static e => e.GetAddSelmelixGroupNotificationMessage());

        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static AddSelmelixGroupNotificationMessage TryGetAddSelmelixGroupNotificationMessage(this JsonElement element,string propertyName)
            => element.TryGetObject(propertyName,static e => e.GetAddSelmelixGroupNotificationMessage());

        /// <summary>
        /// The element itself is the array; each item becomes one notification.
        /// </summary>
        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<AddSelmelixGroupNotificationMessage> GetAddSelmelixGroupNotificationMessageArray(this JsonElement element)
            => element.GetObjectArray(static e => e.GetAddSelmelixGroupNotificationMessage());

        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<AddSelmelixGroupNotificationMessage> GetAddSelmelixGroupNotificationMessageArray(this JsonElement element,string propertyName)
            => element.GetObjectArray(propertyName,static e => e.GetAddSelmelixGroupNotificationMessage());

        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<AddSelmelixGroupNotificationMessage> TryGetAddSelmelixGroupNotificationMessageArray(this JsonElement element,string propertyName)
            => element.TryGetObjectArray(propertyName,static e => e.GetAddSelmelixGroupNotificationMessage());
    }

    /// <summary>
    /// XML readers for the notification, using the same "ns" prefix and manager defaults as the
    /// request readers.
    /// </summary>
    public static class AddSelmelixGroupNotificationMessageXmlSerializer {

        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static AddSelmelixGroupNotificationMessage GetAddSelmelixGroupNotificationMessageFromElement(this XmlElement xmlElement, DefaultPrefix? defaultPrefix = null,XmlNamespaceManager? nsmgr = null)
            => new AddSelmelixGroupNotificationMessage(xmlElement,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"));

        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static AddSelmelixGroupNotificationMessage GetAddSelmelixGroupNotificationMessageFromElement(this XmlElement xmlElement, string propertyName,DefaultPrefix? defaultPrefix = null,XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(propertyName,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"),GetAddSelmelixGroupNotificationMessageFromElement);

        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static AddSelmelixGroupNotificationMessage TryGetAddSelmelixGroupNotificationMessageFromElement(this XmlElement xmlElement, string propertyName,DefaultPrefix? defaultPrefix = null,XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(propertyName,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"),GetAddSelmelixGroupNotificationMessageFromElement);

        /// <summary>
        /// Every element found under propertyName is read with the resolved prefix and manager
        /// through the three-argument overload.
        /// </summary>
        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<AddSelmelixGroupNotificationMessage> GetAddSelmelixGroupNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName,DefaultPrefix? defaultPrefix = null,XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(propertyName,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"),GetAddSelmelixGroupNotificationMessageFromElement);

        [MethodImpl ( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<AddSelmelixGroupNotificationMessage> TryGetAddSelmelixGroupNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName,DefaultPrefix? defaultPrefix = null,XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"),GetAddSelmelixGroupNotificationMessageFromElement);
    }

}
