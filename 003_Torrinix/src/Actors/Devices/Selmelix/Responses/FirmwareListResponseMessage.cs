/*
 * Defines the sealed response record that answers a firmware-list request with either an
 * IFirmwareListResponse result or a Torrinix.Graph.RequestException, along with JSON and XML
 * extension readers for it. Successful responses use the public constructor, while error responses
 * can only be built through ForException, because the error constructor is private. When a message
 * is read back, the internal JSON and XML constructors fetch "result" with the Try readers, which
 * give a nullable result, and leave the remaining fields to the base record. Writing also goes
 * through the base, and ToXmlAsync wraps its attributes and child elements in a namespaced element
 * of this type's own.
 */
using Torrinix.Messaging;
using Torrinix.Text.Json;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Responses
{
    /// <summary>
    ///     Defines a <see cref="IFirmwareListResponseMessage"/>, using a sealed <see langword="record"/>.
    /// </summary>
    /// <remarks>
    ///     This type implements all default <see cref="Equals(object?)"/> and equality operators.
    /// </remarks>
    [XmlType("FirmwareListResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record FirmwareListResponseMessage : ResponseMessage<IFirmwareListResponse>, IFirmwareListResponseMessage
    {
        /// <summary>
        ///     The equality contract specified for the <see cref="FirmwareListResponseMessage"/>
        /// </summary>
        protected override System.Type EqualityContract {
            // Returning the exact sealed type keeps this record's contract distinct from other
            // response records that share the same base data.
            get => typeof(FirmwareListResponseMessage);
        }

        /// <summary>
        ///     The for an Exceptional return of the <see cref="FirmwareListResponseMessage"/>
        /// </summary>
        private FirmwareListResponseMessage(IRequestMessage request, Torrinix.Graph.RequestException error) : base(request, error) { }

        /// <summary>
        /// Success path: pairs the answered request with its result.
        /// </summary>
        public FirmwareListResponseMessage(IRequestMessage request, IFirmwareListResponse result) : base(request, result) { }
        
        /// <summary>
        /// The only way to build an error response from outside this type; it takes the concrete
        /// RequestMessage, which the private constructor accepts as an IRequestMessage.
        /// </summary>
        public static FirmwareListResponseMessage ForException(RequestMessage request, Torrinix.Graph.RequestException e) 
            => new FirmwareListResponseMessage(request, e);

        /// <summary>
        ///    Nomimal deserializer implementation from a <see cref="JsonElement"/>.
        /// </summary>
        internal FirmwareListResponseMessage(JsonElement json) : base(json.TryGetFirmwareListResponse("result"), json) {  }

        /// <summary>
        ///    Nomimal implementation for a <see cref="System.Xml"/> message.
        /// </summary>
        internal FirmwareListResponseMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement.TryGetFirmwareListResponseFromElement("result", "", nsmgr), xmlElement, defaultPrefix, nsmgr) {  }


        /// <summary>
        /// Adds nothing to the base JSON output, so the result or error is written however the base
        /// record writes it.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer)
            => base.ToJson(writer);

        /// <summary>
        /// XmlWriter requires the attributes while the start element is still open and before any
        /// child element, so the base attribute writer must come first and the element writer
        /// second.
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer) {
            // A null prefix lets the writer reuse a prefix already bound to this namespace or
            // declare it as the default namespace.
            await writer.WriteStartElementAsync(prefix: null, localName: "FirmwareListResponseMessage", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
            await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Fixed name of this message kind, written under "_t" in JSON and as an "_t" element in
        /// XML.
        /// </summary>
        [JsonPropertyName("_t")]
        [System.Xml.Serialization.XmlElement("_t")]
        public override string Type => "Actors/Devices/Selmelix/Responses/FirmwareList";

        /// <summary>
        /// With no printed members the result is "FirmwareListResponseMessage { }"; when
        /// PrintMembers writes something, one space is added after the member text before the
        /// closing brace.
        /// </summary>
        public override string ToString() {
            var builder = new StringBuilder();
            builder.Append("FirmwareListResponseMessage");
            builder.Append(" { ");
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Prints only the base members, since this record declares no state of its own.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder) 
            => base.PrintMembers(builder);

        /// <summary>
        /// Hashes only base state, in step with Equals, which also adds no comparison of its own.
        /// </summary>
        public override int GetHashCode() 
            => base.GetHashCode();

        /// <summary>
        /// ReferenceEquals settles the same-instance case; anything else, including a null other,
        /// is left to the base record's Equals.
        /// </summary>
        public bool Equals(FirmwareListResponseMessage? other) 
            => ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// JSON extension readers that all end in the internal JSON constructor, either for the element
    /// itself, for a named property, or for each item of an array.
    /// </summary>
    public static class FirmwareListResponseMessageJsonSerializer
    {
        /// <summary>
        /// Reads the element itself as the message, so its "result" property is looked up with
        /// TryGetFirmwareListResponse.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FirmwareListResponseMessage GetFirmwareListResponseMessage(this JsonElement element)
            => new FirmwareListResponseMessage(element);

        /// <summary>
        /// The static lambda captures no state; GetObject finds propertyName and passes that
        /// element to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FirmwareListResponseMessage GetFirmwareListResponseMessage(this JsonElement element, string propertyName)
            => element.GetObject(propertyName, static e => e.GetFirmwareListResponseMessage());
        /// <summary>
        /// Same factory as the Get overload, through TryGetObject and with a nullable result type.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FirmwareListResponseMessage? TryGetFirmwareListResponseMessage(this JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, static e => e.GetFirmwareListResponseMessage());

        /// <summary>
        /// Treats the element itself as the array and builds one message per item.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<FirmwareListResponseMessage> GetFirmwareListResponseMessageArray(this JsonElement element)
            => element.GetObjectArray(static e => e.GetFirmwareListResponseMessage());
        /// <summary>
        /// Looks up propertyName first and then builds one message per item of that array.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<FirmwareListResponseMessage> GetFirmwareListResponseMessageArray(this JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, static e => e.GetFirmwareListResponseMessage());
        /// <summary>
        /// Nullable counterpart of the array reader above, going through TryGetObjectArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<FirmwareListResponseMessage>? TryGetFirmwareListResponseMessageArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, static e => e.GetFirmwareListResponseMessage());
    }

    /// <summary>
    /// XML extension readers with the same defaults as the other message readers: prefix "ns", and,
    /// when no namespace manager is given, one built from the element with "ns" bound to the
    /// message namespace.
    /// </summary>
    public static class FirmwareListResponseMessageXmlSerializer
    {

        /// <summary>
        /// A supplied nsmgr is used as it is while the prefix still defaults to "ns", so such a
        /// manager needs "ns" bound unless a prefix is passed too.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FirmwareListResponseMessage GetFirmwareListResponseMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
            => new FirmwareListResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        /// <summary>
        /// The defaults are resolved once against the parent element, and the single-element
        /// overload is then given the matched child as its per-item factory.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FirmwareListResponseMessage GetFirmwareListResponseMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement<FirmwareListResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareListResponseMessageFromElement);
        /// <summary>
        /// Same lookup through TryGetObjectFromElement, with a nullable result type.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FirmwareListResponseMessage? TryGetFirmwareListResponseMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement<FirmwareListResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareListResponseMessageFromElement);

        /// <summary>
        /// Builds one message per element found for propertyName, all sharing the one prefix and
        /// manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<FirmwareListResponseMessage> GetFirmwareListResponseMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement<FirmwareListResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareListResponseMessageFromElement);

        /// <summary>
        /// Nullable counterpart of the array reader, going through TryGetObjectArrayFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<FirmwareListResponseMessage>? TryGetFirmwareListResponseMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement<FirmwareListResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareListResponseMessageFromElement);

    }
}
