/*
 * Reads client-application reinitialize and heartbeat messages from JSON and XML, and writes them
 * back out. Static extension classes on JsonElement and XmlElement each wrap one message type's
 * internal constructor. Callers can then read a whole element, a named child or an array through
 * shared helpers such as GetObject and GetObjectArrayFromElement. The XML readers default to the
 * prefix "ns", bound to the same namespace URI the records use for their root elements.
 * HeartbeatRequestMessage carries an IClientApplicationHeartbeatRequest payload and becomes a
 * notification through ToNotification. ReinitializeClientApplicationNotificationMessage pairs a
 * reinitialize request with a response and a target actor id.
 */
#nullable enable
//HASH:3749C3BBBDB96E59310F80C0DBE407507970284F

using System;
using System.Buffers;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Actors.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.ClientApplications.Requests
{
    //GENERATE:SERIALIZATION:{{T::Actors/Applications/ClientApplications/Requests/ReinitializeClientApplication}}
    public static class ReinitializeClientApplicationRequestMessageJsonSerializer
    {
        /// <summary>
        /// Reads the whole element as one request message by passing it to the message's
        /// JsonElement constructor. Every other reader in this class passes this method as its
        /// per-object converter, so a change in how one message is built reaches all of them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ReinitializeClientApplicationRequestMessage GetReinitializeClientApplicationRequestMessage(this JsonElement element)
        {
            return new ReinitializeClientApplicationRequestMessage(element);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ReinitializeClientApplicationRequestMessage GetReinitializeClientApplicationRequestMessage(this JsonElement element, string propertyName)
        {
            // Looks up propertyName on element and converts that child with the single-element
            // reader above. GetObject decides what happens when the property is missing or null.
            return element.GetObject(propertyName, GetReinitializeClientApplicationRequestMessage);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ReinitializeClientApplicationRequestMessage TryGetReinitializeClientApplicationRequestMessage(this JsonElement element, string propertyName)
        {
            // Does the same lookup as the Get overload but routes it through TryGetObject, so an
            // absent property follows that helper's handling instead of GetObject's.
            return element.TryGetObject(propertyName, GetReinitializeClientApplicationRequestMessage);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ReinitializeClientApplicationRequestMessage> GetReinitializeClientApplicationRequestMessageArray(this JsonElement element)
        {
            // Treats element itself as the array and converts each item with the single-element
            // reader.
            return element.GetObjectArray(GetReinitializeClientApplicationRequestMessage);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ReinitializeClientApplicationRequestMessage> GetReinitializeClientApplicationRequestMessageArray(this JsonElement element, string propertyName)
        {
            // Reads the array stored under propertyName and converts each entry with the
            // single-element reader.
            return element.GetObjectArray(propertyName, GetReinitializeClientApplicationRequestMessage);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ReinitializeClientApplicationRequestMessage> TryGetReinitializeClientApplicationRequestMessageArray(this JsonElement element, string propertyName)
        {
            // This is the array form of the TryGet reader; TryGetObjectArray decides the result
            // for an absent property.
            return element.TryGetObjectArray(propertyName, GetReinitializeClientApplicationRequestMessage);
        }
    }
    
    //GENERATE:SERIALIZATION:{{X::1:/Actors/Applications/ClientApplications/Requests/ReinitializeClientApplication}}
    public static class ReinitializeClientApplicationRequestMessageXmlSerializer
    {
        /// <summary>
        /// Supplies the defaults here, so the constructor always gets a non-null prefix and
        /// namespace manager. The prefix falls back to "ns", and a new manager from
        /// DefaultNamespaceManager binds "ns" to the namespace URI the message types write in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ReinitializeClientApplicationRequestMessage GetReinitializeClientApplicationRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            return new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ReinitializeClientApplicationRequestMessage GetReinitializeClientApplicationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Finds the child named propertyName through GetObjectFromElement. The resolved
            // prefix, the manager and the single-element reader are passed to that helper.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReinitializeClientApplicationRequestMessageFromElement);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ReinitializeClientApplicationRequestMessage TryGetReinitializeClientApplicationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Same as the Get overload, except TryGetObjectFromElement decides how an absent child
            // is handled.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReinitializeClientApplicationRequestMessageFromElement);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ReinitializeClientApplicationRequestMessage> GetReinitializeClientApplicationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Array form: each matching child goes through the single-element reader with the same
            // resolved prefix and manager.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReinitializeClientApplicationRequestMessageFromElement);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ReinitializeClientApplicationRequestMessage> TryGetReinitializeClientApplicationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Array form of the TryGet reader. An absent child is left to
            // TryGetObjectArrayFromElement.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReinitializeClientApplicationRequestMessageFromElement);
        }
    }

    /// <summary>
    /// Links an answered reinitialize request to its response and to the actor it targets. It
    /// declares no fields of its own, so its state, equality, hash and printed members all come
    /// from NotificationMessage.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName="ReinitializeClientApplicationNotificationMessage")]
    //GENERATE:NOTIFICATION:{{Request::Actors/Applications/ClientApplications/Requests/ReinitializeClientApplication}}{{Response::Notifications/NoContent}}
    public sealed record ReinitializeClientApplicationNotificationMessage : NotificationMessage
    {
        /// <summary>
        /// Returns this exact type, so record equality treats an instance as unequal to any other
        /// NotificationMessage subtype, even one holding the same base values.
        /// </summary>
        protected override System.Type EqualityContract => typeof(ReinitializeClientApplicationNotificationMessage);

        /// <summary>
        /// Passes all three values to the base constructor, which holds them; this type stores
        /// nothing else.
        /// </summary>
        public ReinitializeClientApplicationNotificationMessage(
            IReinitializeClientApplicationRequestMessage request,
            IResponseMessage response,
            Guid targetActorId)
            : base(request, response, targetActorId)
        {
        }

        #region Serialization / Deserialization
        //GENERATE CODE FOR NotificationMessage.cs TEMPLATE HERE
        //<TEMPLATE:./src/templates/graph/NotificationMessage.cs>
        //</TEMPLATE>

        #region JSON and XML Serialization and Deserialization

        //GENERATE:SERIALIZATION:{{T::Notifications/ReinitializeClientApplication}}
        //{{E::Actors/Applications/ClientApplications/Requests/ReinitializeClientApplication}}

        //GENERATE:SERIALIZATION:{{X::1:/Notifications/ReinitializeClientApplication}}
        //{{E::Actors/Applications/ClientApplications/Requests/ReinitializeClientApplication}}

        internal ReinitializeClientApplicationNotificationMessage(JsonElement json)
            : base(json)
        {
        }

        /// <summary>
        /// The JSON and XML reader constructors both hand the element entirely to the base, which
        /// reads the shared notification fields. They are internal, so outside code reaches them
        /// through the serializer extension classes.
        /// </summary>
        internal ReinitializeClientApplicationNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement, defaultPrefix, nsmgr)
        { 
        }

        #endregion

        public override void ToJson(Utf8JsonWriter writer)
        {
            // The type has no extra members, so the base writer produces the whole JSON body.
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Opens a root element named after this type in the namespace URI. A null prefix lets
            // the writer use whatever prefix is already bound to that namespace, or declare it as
            // the default.
            await writer.WriteStartElementAsync(null, "ReinitializeClientApplicationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must come before child elements, because XmlWriter cannot add attributes
            // to an element after its content has started; swapping these two calls would throw.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // Closes the root element opened above, keeping the write balanced for the caller's
            // writer.
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        #endregion Serialization / Deserialization

        #region EFFECTIVE METHODS

        /// <summary>
        /// Holds a fixed request path, written as "_rt" in both JSON and XML. A get-only property
        /// with an initializer gives the same value to every instance, whether it was built
        /// directly or read from JSON or XML.
        /// </summary>
        [JsonPropertyName("_rt")]
        [global::System.Xml.Serialization.XmlElementAttribute("_rt")]
        public override string RequestType { get; } = "Actors/Applications/ClientApplications/Requests/ReinitializeClientApplication";

        /// <summary>
        /// Follows the record printing shape "Name { members }". With no members the output is
        /// "ReinitializeClientApplicationNotificationMessage { }", and if the base prints "A = 1"
        /// it is "ReinitializeClientApplicationNotificationMessage { A = 1 }".
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("ReinitializeClientApplicationNotificationMessage");
            sb.Append(" { ");
            // Adds the space before the closing brace only when members were printed, so an empty
            // body does not get a double space.
            if (PrintMembers(sb))
                sb.Append(' ');
            sb.Append('}');
            return sb.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            // There are no members of its own to print, so the base decides both the text and the
            // return value that ToString checks.
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            // Defers to the base, the same as Equals, so instances that compare equal also hash
            // alike.
            return base.GetHashCode();
        }

        public bool Equals(ReinitializeClientApplicationNotificationMessage? other)
        {
            // The reference check is a shortcut. Otherwise base equality decides, and its
            // EqualityContract comparison keeps other subtypes unequal.
            return ReferenceEquals(this, other) || base.Equals(other);
        }

        /// <summary>
        /// This is the copy constructor that record cloning and with-expressions use. It copies
        /// nothing beyond what the base copy constructor copies.
        /// </summary>
        private ReinitializeClientApplicationNotificationMessage(ReinitializeClientApplicationNotificationMessage original) : base(original)
        {
        }
        #endregion EFFECTIVE METHODS
    }

    //GENERATE:SERIALIZATION:{{T::Notifications/ReinitializeClientApplication}}
    public static class ReinitializeClientApplicationNotificationMessageJsonSerializer
    {
        /// <summary>
        /// Mirrors the request readers for the notification type. This method is the converter that
        /// every other method in the class reuses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ReinitializeClientApplicationNotificationMessage GetReinitializeClientApplicationNotificationMessage(this JsonElement element)
        {
            return new ReinitializeClientApplicationNotificationMessage(element);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ReinitializeClientApplicationNotificationMessage GetReinitializeClientApplicationNotificationMessage(this JsonElement element, string propertyName)
        {
            // GetObject resolves propertyName and applies the converter above to the child.
            return element.GetObject(propertyName, GetReinitializeClientApplicationNotificationMessage);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ReinitializeClientApplicationNotificationMessage TryGetReinitializeClientApplicationNotificationMessage(this JsonElement element, string propertyName)
        {
            // Routes through TryGetObject, so the handling of a missing property follows that
            // helper rather than GetObject.
            return element.TryGetObject(propertyName, GetReinitializeClientApplicationNotificationMessage);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ReinitializeClientApplicationNotificationMessage> GetReinitializeClientApplicationNotificationMessageArray(this JsonElement element)
        {
            // Treats element itself as a JSON array of notifications.
            return element.GetObjectArray(GetReinitializeClientApplicationNotificationMessage);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ReinitializeClientApplicationNotificationMessage> GetReinitializeClientApplicationNotificationMessageArray(this JsonElement element, string propertyName)
        {
            // Reads the array stored under propertyName.
            return element.GetObjectArray(propertyName, GetReinitializeClientApplicationNotificationMessage);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ReinitializeClientApplicationNotificationMessage> TryGetReinitializeClientApplicationNotificationMessageArray(this JsonElement element, string propertyName)
        {
            // Array form of the TryGet reader.
            return element.TryGetObjectArray(propertyName, GetReinitializeClientApplicationNotificationMessage);
        }
    }
    
    //GENERATE:SERIALIZATION:{{X::1:/Notifications/ReinitializeClientApplication}}
    public static class ReinitializeClientApplicationNotificationMessageXmlSerializer
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ReinitializeClientApplicationNotificationMessage GetReinitializeClientApplicationNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Uses the same fallback prefix and namespace manager as the request reader, so both
            // message kinds resolve element names the same way.
            return new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ReinitializeClientApplicationNotificationMessage GetReinitializeClientApplicationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // The child lookup and conversion happen in GetObjectFromElement, using the resolved
            // defaults.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReinitializeClientApplicationNotificationMessageFromElement);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ReinitializeClientApplicationNotificationMessage TryGetReinitializeClientApplicationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // TryGet form: TryGetObjectFromElement decides how an absent child is handled.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReinitializeClientApplicationNotificationMessageFromElement);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ReinitializeClientApplicationNotificationMessage> GetReinitializeClientApplicationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Converts every matching child element with the single-element reader above.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReinitializeClientApplicationNotificationMessageFromElement);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ReinitializeClientApplicationNotificationMessage> TryGetReinitializeClientApplicationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Array form of the TryGet reader.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReinitializeClientApplicationNotificationMessageFromElement);
        }
    }
    
    /// <summary>
    /// Request sent to a client-application actor, carrying an IClientApplicationHeartbeatRequest
    /// payload. GrainRequestMessage holds the correlation message, the actor id and the optional
    /// source. Once answered, the request is turned into a HeartbeatNotificationMessage.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName="HeartbeatRequestMessage")]
    //GENERATE:REQUEST:{{Name::HeartbeatRequestMessage}}{{Interface::IClientApplicationHeartbeatRequest}}{{THasArgument::false}}{{Request::Actors/Applications/ClientApplications/Requests/Heartbeat}}{{Response::Notifications/NoContent}}
    public sealed record HeartbeatRequestMessage : GrainRequestMessage<IClientApplicationHeartbeatRequest>, IHeartbeatRequestMessage
    {
        /// <summary>
        /// Returns this exact type, so base record equality never matches a different request
        /// subtype.
        /// </summary>
        protected override System.Type EqualityContract => typeof(HeartbeatRequestMessage);
        /// <summary>
        /// The source defaults to null when the caller does not say where the request came from.
        /// </summary>
        public HeartbeatRequestMessage(IMessage correlation, Guid actorId, IClientApplicationHeartbeatRequest request, RequestSource? source = null) : base(correlation, actorId, request, source) { }
        //GENERATE CODE FOR GrainRequestMessage.cs TEMPLATE HERE

        //<TEMPLATE:./src/templates/graph/GrainRequestMessage.cs>
        //</TEMPLATE>

        internal HeartbeatRequestMessage(JsonElement json)
            : base(json.GetClientApplicationHeartbeatRequest("request"), json)
        {
        }

        /// <summary>
        /// The JSON constructor reads the payload from the "request" property, and this XML one
        /// reads it from the "request" child element. The payload lookup gets an empty prefix,
        /// while the base gets defaultPrefix for the remaining fields.
        /// </summary>
        internal HeartbeatRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement.GetClientApplicationHeartbeatRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
        {
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            // There are no members beyond the base, which writes the whole JSON body.
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Opens the root element in the namespace URI, with the writer choosing the prefix.
            await writer.WriteStartElementAsync(null, "HeartbeatRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes first, because XmlWriter rejects attributes once child content has
            // started.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // Closes the root element opened above.
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Fixed type path, written as "_t" in JSON and as an "_t" element in XML. It is the same
        /// for every instance, however the instance was built.
        /// </summary>
        [JsonPropertyName("_t")]
        [global::System.Xml.Serialization.XmlElementAttribute("_t")]
        public override string Type { get; } = "Actors/Applications/ClientApplications/Requests/Heartbeat";

        protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        {
            // Wraps this request, the given response and the target actor id in the matching
            // notification type. Being protected internal, it is callable only from derived types
            // or the same assembly.
            return new HeartbeatNotificationMessage(this, response, targetActorId);
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("HeartbeatRequestMessage");
            sb.Append(" { ");
            // Prints "HeartbeatRequestMessage { }" when the base prints nothing. The extra space
            // before the brace appears only when members were printed.
            if (PrintMembers(sb))
                sb.Append(' ');
            sb.Append('}');
            return sb.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            // There is nothing of its own to print, so the base output and return value stand.
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            // Matches Equals, which also defers to the base.
            return base.GetHashCode();
        }

        public bool Equals(HeartbeatRequestMessage? other)
        {
            // The reference check first, then base equality, which includes the EqualityContract
            // comparison.
            return ReferenceEquals(this, other) || base.Equals(other);
        }

        /// <summary>
        /// Copy constructor that record cloning and with-expressions go through. It forwards to the
        /// base copy only.
        /// </summary>
        private HeartbeatRequestMessage(HeartbeatRequestMessage original) : base(original)
        {
        }
    }
}
#nullable restore
