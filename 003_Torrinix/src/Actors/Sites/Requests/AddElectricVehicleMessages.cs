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
using Torrinix.Graph;


namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Extension methods that read an AddElectricVehicleRequestMessage from JSON. Every overload
    /// ends in the one-argument GetAddElectricVehicleRequestMessage, which passes the element to
    /// the message's JSON constructor, so a change to how the message is read belongs in that
    /// constructor and not here.
    /// </summary>
    public static class AddElectricVehicleRequestMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleRequestMessage GetAddElectricVehicleRequestMessage(this global::System.Text.Json.JsonElement element) 
        {
            // The element passed in must be the message object itself, not a parent that holds it;
            // use the propertyName overloads when the message sits under a named property.
            return new AddElectricVehicleRequestMessage(element);
        }
    
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleRequestMessage GetAddElectricVehicleRequestMessage(this global::System.Text.Json.JsonElement element, string propertyName) 
        {
            // The static lambda captures nothing, so no closure is allocated per call; GetObject
            // picks out the named property and passes it to the single-element overload above.
            return element.GetObject(propertyName, static x => x.GetAddElectricVehicleRequestMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleRequestMessage? TryGetAddElectricVehicleRequestMessage(this global::System.Text.Json.JsonElement element, string propertyName) 
        {
            // The same named lookup, but through TryGetObject, whose result is nullable, so
            // callers must be ready for null instead of an instance.
            return element.TryGetObject(propertyName, static x => x.GetAddElectricVehicleRequestMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddElectricVehicleRequestMessage> GetAddElectricVehicleRequestMessageArray(this global::System.Text.Json.JsonElement element)
        {
            // Treats the element itself as an array and converts each item with the single-element
            // overload into a read-only list.
            return element.GetObjectArray(x => x.GetAddElectricVehicleRequestMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddElectricVehicleRequestMessage> GetAddElectricVehicleRequestMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            // The value of the named property is treated as the array, and each of its items
            // becomes one message.
            return element.GetObjectArray(propertyName, static x => x.GetAddElectricVehicleRequestMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddElectricVehicleRequestMessage>? TryGetAddElectricVehicleRequestMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            // Nullable counterpart of the named-array reader; a null result is not the same as an
            // empty list, so callers should handle the two separately.
            return element.TryGetObjectArray(propertyName, static x => x.GetAddElectricVehicleRequestMessage());
        }
    }

    /// <summary>
    /// Extension methods that read an AddElectricVehicleRequestMessage from XML. When the caller
    /// leaves them out, every overload fills in the same defaults: the prefix "ns" and a namespace
    /// manager that DefaultNamespaceManager builds from the element for that prefix and the
    /// namespace declared in this file's XmlType attributes.
    /// </summary>
    public static class AddElectricVehicleRequestMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleRequestMessage GetAddElectricVehicleRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement,
            string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager? nsmgr = default)
        {
            // The defaults are resolved here, before construction, so the constructor always
            // receives a non-null prefix and manager; a manager supplied by the caller skips
            // building one from the element.
            return new AddElectricVehicleRequestMessage(xmlElement,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleRequestMessage GetAddElectricVehicleRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName,
            string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager nsmgr = default)
        {
            // The single-element overload is passed as a method group so GetObjectFromElement can
            // convert the child it finds for propertyName; the prefix and manager defaults are
            // resolved first and handed along with it.
            return xmlElement.GetObjectFromElement(propertyName, 
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAddElectricVehicleRequestMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleRequestMessage? TryGetAddElectricVehicleRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName,
            string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager nsmgr = default)
        {
            // Nullable variant of the named lookup, built on TryGetObjectFromElement; the caller
            // must check the result for null.
            return xmlElement.TryGetObjectFromElement(propertyName, 
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAddElectricVehicleRequestMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddElectricVehicleRequestMessage> GetAddElectricVehicleRequestMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName,
            string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager nsmgr = default)
        {
            // Each matching item is converted through the single-element overload with the same
            // resolved prefix and manager, so every item is read in one namespace context.
            return xmlElement.GetObjectArrayFromElement(propertyName, 
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAddElectricVehicleRequestMessageFromElement);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddElectricVehicleRequestMessage>? TryGetAddElectricVehicleRequestMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName,
            string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager nsmgr = default)
        {
            // Nullable counterpart of the array reader; its defaults match the other overloads, so
            // the same XML is read the same way whichever entry point is used.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, 
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAddElectricVehicleRequestMessageFromElement);
        }
    }
}

namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Notification record for an add-electric-vehicle request, serialized under the XmlType name
    /// and namespace given here. It declares no fields of its own, so its state, printing, hashing
    /// and equality all come from NotificationMessage.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddElectricVehicleNotificationMessage")]
    public sealed record AddElectricVehicleNotificationMessage : global::Torrinix.Messaging.NotificationMessage
    {
        /// <summary>
        /// Record equality compares EqualityContract, so returning this type keeps an instance from
        /// equalling a plain NotificationMessage or another derived notification that holds the
        /// same values.
        /// </summary>
        protected override global::System.Type EqualityContract => typeof(AddElectricVehicleNotificationMessage);

        /// <summary>
        /// Pairs the originating request with its response and the id of the actor the notification
        /// is aimed at; all three go straight to the base constructor.
        /// </summary>
        public AddElectricVehicleNotificationMessage(
            IAddElectricVehicleRequestMessage request,
            global::Torrinix.Messaging.IResponseMessage response,
            global::System.Guid targetActorId)
            : base(request, response, targetActorId)
        {
        }

        /// <summary>
        /// Internal, so callers outside the assembly reach it only through the JSON extension
        /// methods; the base reads every field because this record adds none.
        /// </summary>
        internal AddElectricVehicleNotificationMessage(global::System.Text.Json.JsonElement json) :
            base(json)
        {
        }

        /// <summary>
        /// Called by the XML extension methods only after they have resolved the prefix and
        /// namespace manager, so both arrive non-null.
        /// </summary>
        internal AddElectricVehicleNotificationMessage(global::System.Xml.XmlElement xmlElement, string defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr) 
            : base(xmlElement,
                defaultPrefix,
                nsmgr)
        {
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        /// <summary>
        /// Wraps the base content in an element named after this type, in the namespace declared on
        /// the record.
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "AddElectricVehicleNotificationMessage", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

            // Attributes must be written straight after the start element, before any child
            // content, because XmlWriter cannot add attributes once child elements exist; so this
            // call must stay ahead of WriteXmlElementsAsync.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            // Closes the wrapper opened above; without it the start element is left unbalanced.
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Serialized as "_rt" in both JSON and XML; it is a fixed string that names the request
        /// kind this notification reports on.
        /// </summary>
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override string RequestType => "Actors/Sites/Requests/AddElectricVehicle";

        /// <summary>
        /// Produces the bracketed record format: if PrintMembers writes "X = 1" the result is
        /// "AddElectricVehicleNotificationMessage { X = 1 }", and if it writes nothing the result
        /// is "AddElectricVehicleNotificationMessage { }".
        /// </summary>
        public override string ToString()
        {
            var builder = new global::System.Text.StringBuilder();
            builder.Append("AddElectricVehicleNotificationMessage");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// With no fields of its own, this record leaves all member printing to the base.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <summary>
        /// The hash comes wholly from the base, just as Equals below defers to the base, so the two
        /// stay consistent; a field added here would have to be included in both.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(AddElectricVehicleNotificationMessage? other)
        {
            // ReferenceEquals short-cuts the same-instance case; otherwise the base comparison
            // handles null and, through EqualityContract, the type check.
            return (ReferenceEquals(this, other) || base.Equals((global::Torrinix.Messaging.NotificationMessage?)other));
        }

        /// <summary>
        /// Copy constructor used by record with-expressions; it copies only through the base, since
        /// this record holds nothing else.
        /// </summary>
        private AddElectricVehicleNotificationMessage(AddElectricVehicleNotificationMessage original)
            : base(original)
        {
        }
    }

    /// <summary>
    /// JSON readers for the notification, built the same way as the request readers above; every
    /// overload ends in the internal JSON constructor.
    /// </summary>
    public static class AddElectricVehicleNotificationMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleNotificationMessage GetAddElectricVehicleNotificationMessage(this global::System.Text.Json.JsonElement element) 
        {
            return new AddElectricVehicleNotificationMessage(element);
        }
    
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleNotificationMessage GetAddElectricVehicleNotificationMessage(this global::System.Text.Json.JsonElement element, string propertyName) 
        {
            // GetObject selects the named property and converts it with the single-element
            // overload; the static lambda avoids a closure.
            return element.GetObject(propertyName, static x => x.GetAddElectricVehicleNotificationMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleNotificationMessage? TryGetAddElectricVehicleNotificationMessage(this global::System.Text.Json.JsonElement element, string propertyName) 
        {
            // Nullable result from TryGetObject; callers must check for null.
            return element.TryGetObject(propertyName, static x => x.GetAddElectricVehicleNotificationMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddElectricVehicleNotificationMessage> GetAddElectricVehicleNotificationMessageArray(this global::System.Text.Json.JsonElement element)
        {
            // The element itself is read as an array, with each item converted to one
            // notification.
            return element.GetObjectArray(x => x.GetAddElectricVehicleNotificationMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddElectricVehicleNotificationMessage> GetAddElectricVehicleNotificationMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, static x => x.GetAddElectricVehicleNotificationMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddElectricVehicleNotificationMessage>? TryGetAddElectricVehicleNotificationMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, static x => x.GetAddElectricVehicleNotificationMessage());
        }
    }

    /// <summary>
    /// XML readers for the notification, with the same "ns" prefix and namespace manager defaults
    /// as the request readers.
    /// </summary>
    public static class AddElectricVehicleNotificationMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleNotificationMessage GetAddElectricVehicleNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement,
            string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager? nsmgr = default)
        {
            // The defaults are resolved before construction, so the internal XML constructor never
            // sees a null prefix or manager.
            return new AddElectricVehicleNotificationMessage(xmlElement,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleNotificationMessage GetAddElectricVehicleNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName,
            string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager nsmgr = default)
        {
            // The single-element overload is passed as the converter for the child found under
            // propertyName.
            return xmlElement.GetObjectFromElement(propertyName, 
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAddElectricVehicleNotificationMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddElectricVehicleNotificationMessage? TryGetAddElectricVehicleNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName,
            string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager nsmgr = default)
        {
            return xmlElement.TryGetObjectFromElement(propertyName, 
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAddElectricVehicleNotificationMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddElectricVehicleNotificationMessage> GetAddElectricVehicleNotificationMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName,
            string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager nsmgr = default)
        {
            // Each matching item is read with the same resolved prefix and manager.
            return xmlElement.GetObjectArrayFromElement(propertyName, 
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAddElectricVehicleNotificationMessageFromElement);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<AddElectricVehicleNotificationMessage>? TryGetAddElectricVehicleNotificationMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName,
            string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager nsmgr = default)
        {
            return xmlElement.TryGetObjectArrayFromElement(propertyName, 
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetAddElectricVehicleNotificationMessageFromElement);
        }
    }
}
