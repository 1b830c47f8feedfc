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
    ///     Defines a <see cref="IDigitalTwinStateResponseMessage"/>, using a sealed <see langword="record"/>.
    /// </summary>
    /// <remarks>
    ///     This type implements all default <see cref="Equals(object?)"/> and equality operators.
    /// </remarks>
    [XmlType("DigitalTwinStateResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record DigitalTwinStateResponseMessage : ResponseMessage<IDigitalTwinStateResponse>, IDigitalTwinStateResponseMessage
    {
        /// <summary>
        ///     The equality contract specified for the <see cref="DigitalTwinStateResponseMessage"/>
        /// </summary>
        protected override System.Type EqualityContract {
            // Records compare EqualityContract first, so an instance equals only another instance
            // of exactly this type, never a different message that shares the same base.
            get => typeof(DigitalTwinStateResponseMessage);
        }

        /// <summary>
        ///     The for an Exceptional return of the <see cref="DigitalTwinStateResponseMessage"/>
        /// </summary>
        private DigitalTwinStateResponseMessage(IRequestMessage request, Torrinix.Graph.RequestException error) : base(request, error) { }
        
        /// <summary>
        /// Builds the failed form of the response from the originating request and its error; the
        /// constructor it calls stays private, so this is the only outside route to an error
        /// response.
        /// </summary>
        public static DigitalTwinStateResponseMessage ForException(RequestMessage request, Torrinix.Graph.RequestException e) 
            => new DigitalTwinStateResponseMessage(request, e);

        /// <summary>
        ///    Nomimal deserializer implementation from a <see cref="JsonElement"/>.
        /// </summary>
        internal DigitalTwinStateResponseMessage(JsonElement json) : base(json.TryGetDigitalTwinStateResponse("result"), json) {  }

        /// <summary>
        ///    Nomimal implementation for a <see cref="System.Xml"/> message.
        /// </summary>
        internal DigitalTwinStateResponseMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement.TryGetDigitalTwinStateResponseFromElement("result", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr) {  }


        /// <summary>
        /// Writes only what the base writes; the "_t" discriminator declared below is what lets a
        /// reader pick this type when the JSON is read back.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer)
            => base.ToJson(writer);

        /// <summary>
        /// The element's local name and namespace must match the XmlType attribute above, or a
        /// document written here will not be recognised as this message when read back.
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer) {
            // A null prefix lets the writer reuse any prefix already bound to the namespace, or
            // declare it as the default, so the output does not depend on one fixed prefix.
            await writer.WriteStartElementAsync(prefix: null, localName: "DigitalTwinStateResponseMessage", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
            // Attributes have to be written before any child element; once a child starts, the
            // writer can no longer add attributes to this start tag.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
            await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// This literal is the type discriminator in both JSON and XML; renaming it breaks reading
        /// of messages that were already stored or sent.
        /// </summary>
        [JsonPropertyName("_t")]
        [System.Xml.Serialization.XmlElement("_t")]
        public override string Type => "Actors/Devices/Selmelix/Responses/DigitalTwinState";

        /// <summary>
        /// Mirrors the record-generated format, for example "DigitalTwinStateResponseMessage { A =
        /// 1 }", or "DigitalTwinStateResponseMessage { }" when no members print.
        /// </summary>
        public override string ToString() {
            var builder = new StringBuilder();
            builder.Append("DigitalTwinStateResponseMessage");
            builder.Append(" { ");
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder) 
            => base.PrintMembers(builder);

        /// <summary>
        /// Delegates to the base so that equal instances give equal hashes, as long as this type
        /// adds no state of its own.
        /// </summary>
        public override int GetHashCode() 
            => base.GetHashCode();

        /// <summary>
        /// The reference check short-cuts comparing an instance with itself; a null other fails
        /// through the base comparison.
        /// </summary>
        public bool Equals(DigitalTwinStateResponseMessage? other) 
            => ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// JSON reading helpers. The Get forms are for a property that must be present; the TryGet
    /// forms return null when it is absent.
    /// </summary>
    public static class DigitalTwinStateResponseMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinStateResponseMessage GetDigitalTwinStateResponseMessage(this JsonElement element)
            => new DigitalTwinStateResponseMessage(element);

        /// <summary>
        /// Reads the named property as an object and parses it with the element-level overload
        /// above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinStateResponseMessage GetDigitalTwinStateResponseMessage(this JsonElement element, string propertyName)
            => element.GetObject(propertyName, static e => e.GetDigitalTwinStateResponseMessage());
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinStateResponseMessage? TryGetDigitalTwinStateResponseMessage(this JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, static e => e.GetDigitalTwinStateResponseMessage());

        /// <summary>
        /// Parses every item of an array element with the same per-item reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DigitalTwinStateResponseMessage> GetDigitalTwinStateResponseMessageArray(this JsonElement element)
            => element.GetObjectArray(static e => e.GetDigitalTwinStateResponseMessage());
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DigitalTwinStateResponseMessage> GetDigitalTwinStateResponseMessageArray(this JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, static e => e.GetDigitalTwinStateResponseMessage());
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DigitalTwinStateResponseMessage>? TryGetDigitalTwinStateResponseMessageArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, static e => e.GetDigitalTwinStateResponseMessage());
    }

    /// <summary>
    /// XML reading helpers. When no prefix or namespace manager is passed, both default to prefix
    /// "ns" bound to the IEEE 2030.5 namespace, so lookups find elements in that namespace.
    /// </summary>
    public static class DigitalTwinStateResponseMessageXmlSerializer
    {

        /// <summary>
        /// The caller's defaultPrefix is passed on to the constructor, which uses it to find the
        /// "result" child element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinStateResponseMessage GetDigitalTwinStateResponseMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
            => new DigitalTwinStateResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        /// <summary>
        /// The single-element reader is passed as the per-item parser, so nested lookups go through
        /// the same namespace defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinStateResponseMessage GetDigitalTwinStateResponseMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement<DigitalTwinStateResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDigitalTwinStateResponseMessageFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DigitalTwinStateResponseMessage? TryGetDigitalTwinStateResponseMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement<DigitalTwinStateResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDigitalTwinStateResponseMessageFromElement);

        /// <summary>
        /// All items in the list share one prefix and one namespace manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DigitalTwinStateResponseMessage> GetDigitalTwinStateResponseMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement<DigitalTwinStateResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDigitalTwinStateResponseMessageFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DigitalTwinStateResponseMessage>? TryGetDigitalTwinStateResponseMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement<DigitalTwinStateResponseMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDigitalTwinStateResponseMessageFromElement);

    }
}
