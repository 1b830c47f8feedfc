/*
 * Defines a sealed request record that carries an IControlStatusCallbackRequest together with its
 * correlating message, originating actor id and optional source, plus JSON extension readers for
 * it. Instances come either from the public constructor or from the internal JSON and XML
 * constructors, which pull the nested request out of a "request" property or child element and let
 * the base record read the remaining fields. Writing goes the other way: ToJson hands everything
 * to the base, while ToXmlAsync wraps the base's attributes and child elements in a namespaced
 * element of its own. ToNotification pairs this request with a response to form the matching
 * notification message.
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

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    /// <summary>
    ///     Defines a <see cref="IControlStatusCallbackRequestMessage"/>, using a sealed <see langword="record"/>.
    /// </summary>
    /// <remarks>
    ///     This type implements all default <see cref="Equals(object?)"/> and equality operators.
    /// </remarks>
    [XmlType("ControlStatusCallbackRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record ControlStatusCallbackRequestMessage : RequestMessage<IControlStatusCallbackRequest>, IControlStatusCallbackRequestMessage
    {
        /// <summary>
        ///     The equality contract specified for the <see cref="ControlStatusCallbackRequestMessage"/>
        /// </summary>
        protected override System.Type EqualityContract {
            // Returning the exact sealed type keeps this record's contract distinct from any other
            // message record built on the same base, even when the base data matches.
            get => typeof(ControlStatusCallbackRequestMessage);
        }

        /// <summary>
        ///     Construct's the <see cref="ControlStatusCallbackRequestMessage"/>, from a correlating message and a request.
        /// </summary>
        /// <param name="correlation">The correlating message that is causing the <see cref="ControlStatusCallbackRequestMessage"/> to be necessary.</param>
        /// <param name="actorId">The <see cref="System.Guid"/> for the actor in which this request originated from.</param>
        /// <param name="request">The given request the request fulfills.</param>
        /// <param name="source">The source of the <see cref="ControlStatusCallbackRequestMessage"/></param>
        public ControlStatusCallbackRequestMessage(IMessage correlation, System.Guid actorId, IControlStatusCallbackRequest request, RequestSource? source = null)
            : base(correlation, actorId, request, source) { }

        /// <summary>
        ///    Nomimal deserializer implementation from a <see cref="JsonElement"/>.
        /// </summary>
        internal ControlStatusCallbackRequestMessage(JsonElement json) : base(json.GetControlStatusCallbackRequest("request"), json) {  }

        /// <summary>
        ///    Nomimal implementation for a <see cref="System.Xml"/> message.
        /// </summary>
        internal ControlStatusCallbackRequestMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement.GetControlStatusCallbackRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr) {  }

        /// <summary>
        /// Adds nothing to the base JSON output, so any change to the written shape belongs in the
        /// base record.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer)
            => base.ToJson(writer);

        /// <summary>
        /// The order is fixed by XmlWriter: attributes must be written while the start element is
        /// still open and before any child element, and the end element then closes whatever the
        /// base wrote inside it.
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer) {
            // A null prefix lets the writer reuse a prefix already bound to this namespace, or
            // declare it as the default namespace, rather than forcing a named one.
            await writer.WriteStartElementAsync(prefix: null, localName: "ControlStatusCallbackRequestMessage", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
            // ConfigureAwait(false) on each await keeps the continuations off any captured
            // synchronization context.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
            await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Fixed name of this message kind, written under "_t" in JSON and as an "_t" element in
        /// XML; changing the string changes the serialized output of every such message.
        /// </summary>
        [JsonPropertyName("_t")]
        [System.Xml.Serialization.XmlElement("_t")]
        public override string Type => "Actors/Devices/Selmelix/Requests/ControlStatusCallback";

        /// <summary>
        /// Builds the notification for a response to this request by passing this request, the
        /// response and the target actor id straight to ControlStatusCallbackNotificationMessage.
        /// </summary>
        protected internal override NotificationMessage ToNotification(IResponseMessage response, System.Guid targetActorId)
            => new ControlStatusCallbackNotificationMessage(this, response, targetActorId);

        /// <summary>
        /// Follows the usual record text format: with no printed members the result is
        /// "ControlStatusCallbackRequestMessage { }", and when PrintMembers writes something, one
        /// space is added after the member text before the closing brace.
        /// </summary>
        public override string ToString() {
            var builder = new StringBuilder();
            builder.Append("ControlStatusCallbackRequestMessage");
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
        /// Hashes only base state, which matches Equals, as that adds no comparison of its own
        /// either.
        /// </summary>
        public override int GetHashCode() 
            => base.GetHashCode();

        /// <summary>
        /// ReferenceEquals short-circuits when other is this same instance; every other case,
        /// including a null other, is decided by the base record's Equals.
        /// </summary>
        public bool Equals(ControlStatusCallbackRequestMessage? other) 
            => ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// Extension readers that turn a JsonElement into this message through its internal JSON
    /// constructor; the propertyName overloads look a property up first, the array overloads map
    /// each item, and the Try variants return nullable results.
    /// </summary>
    public static class ControlStatusCallbackRequestMessageJsonSerializer
    {
        /// <summary>
        /// Reads the element itself as the message object, so its "request" property must be
        /// readable by GetControlStatusCallbackRequest.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlStatusCallbackRequestMessage GetControlStatusCallbackRequestMessage(this JsonElement element)
            => new ControlStatusCallbackRequestMessage(element);

        /// <summary>
        /// The static lambda captures no state; finding propertyName is left to GetObject, which
        /// then hands the found element to the factory.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlStatusCallbackRequestMessage GetControlStatusCallbackRequestMessage(this JsonElement element, string propertyName)
            => element.GetObject(propertyName, static e => e.GetControlStatusCallbackRequestMessage());
        /// <summary>
        /// Uses the same factory as the Get overload, but goes through TryGetObject and has a
        /// nullable result type.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlStatusCallbackRequestMessage? TryGetControlStatusCallbackRequestMessage(this JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, static e => e.GetControlStatusCallbackRequestMessage());

        /// <summary>
        /// Treats the element itself as the array and builds one message per item.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlStatusCallbackRequestMessage> GetControlStatusCallbackRequestMessageArray(this JsonElement element)
            => element.GetObjectArray(static e => e.GetControlStatusCallbackRequestMessage());
        /// <summary>
        /// Looks up propertyName first and then builds one message per item of that array.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlStatusCallbackRequestMessage> GetControlStatusCallbackRequestMessageArray(this JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, static e => e.GetControlStatusCallbackRequestMessage());
        /// <summary>
        /// Nullable counterpart of the array reader above, going through TryGetObjectArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlStatusCallbackRequestMessage>? TryGetControlStatusCallbackRequestMessageArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, static e => e.GetControlStatusCallbackRequestMessage());
    }
}
