/*
 * Wraps a weather provider reset request together with a correlating message, an actor id and an
 * optional source, and provides JSON extension methods that rebuild it. Each constructor reads or
 * receives only the request payload and hands everything else to the GrainRequestMessage base,
 * including the remaining JSON or XML content. Writing adds only a fixed wrapper element around
 * the base output. The Type string names the message kind, and ToNotification pairs this message
 * with a response in a ResetWeatherProviderNotificationMessage for a target actor id. Equality and
 * hashing defer to the base, with a reference check first.
 */
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests
{
    /// <summary>
    /// The single-element method calls the internal JSON constructor, and the property-name, Try
    /// and array overloads pass it to the shared helpers as a delegate, so construction from JSON
    /// has a single entry point.
    /// </summary>
    public static class ResetWeatherProviderRequestMessageJsonSerializer
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ResetWeatherProviderRequestMessage GetResetWeatherProviderRequestMessage(
            this System.Text.Json.JsonElement element
            ) => new(element);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ResetWeatherProviderRequestMessage GetResetWeatherProviderRequestMessage(
            this System.Text.Json.JsonElement element,
            string? propertyName
            ) => element.GetObject(propertyName, GetResetWeatherProviderRequestMessage);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static ResetWeatherProviderRequestMessage? TryGetResetWeatherProviderRequestMessage(
            this System.Text.Json.JsonElement element,
            string? propertyName
            ) => element.TryGetObject(propertyName, GetResetWeatherProviderRequestMessage);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<ResetWeatherProviderRequestMessage> GetResetWeatherProviderRequestMessageArray(
            this System.Text.Json.JsonElement element
            ) => element.GetObjectArray(GetResetWeatherProviderRequestMessage);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<ResetWeatherProviderRequestMessage> GetResetWeatherProviderRequestMessageArray(
            this System.Text.Json.JsonElement element,
            string? propertyName
            ) => element.GetObjectArray(propertyName, GetResetWeatherProviderRequestMessage);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<ResetWeatherProviderRequestMessage>? TryGetResetWeatherProviderRequestMessageArray(
            this System.Text.Json.JsonElement element,
            string? propertyName
            ) => element.TryGetObjectArray(propertyName, GetResetWeatherProviderRequestMessage);
    }
    /// <summary>
    /// Request to reset the Weather Provider.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ResetWeatherProviderRequestMessage")]
    public sealed record ResetWeatherProviderRequestMessage : Torrinix.Actors.Requests.GrainRequestMessage<IResetWeatherProviderRequest>, IResetWeatherProviderRequestMessage, Torrinix.Actors.Requests.IGrainRequestMessage<IResetWeatherProviderRequest>, Torrinix.Actors.Requests.IGrainRequestMessage, Torrinix.Messaging.IRequestMessage, Torrinix.Messaging.IMessage, Torrinix.Graph.IGraphSerializable, Torrinix.Graph.IXmlSerialize, Torrinix.Graph.IJsonSerialize, System.IEquatable<ResetWeatherProviderRequestMessage>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResetWeatherProviderRequestMessage"/> class.
        /// </summary>
        public ResetWeatherProviderRequestMessage(
            Torrinix.Messaging.IMessage correlation,
            System.Guid actorId,
            IResetWeatherProviderRequest request,
            Torrinix.Messaging.RequestSource? source = default
            ) : base(
                correlation,
                actorId,
                request,
                source
            )
        {
        }
        /// <summary>
        /// Only the "request" property is read here; the same JSON element then goes to the base
        /// constructor, which handles the rest of the reading.
        /// </summary>
        internal ResetWeatherProviderRequestMessage(System.Text.Json.JsonElement json)
            : base (
                request: json.GetResetWeatherProviderRequest("request"),
                json: json
            )
        {
        }
        /// <summary>
        /// The request element is looked up with an empty prefix argument while the base receives
        /// defaultPrefix, the same split GetNearestStationsRequest uses for its nested location.
        /// </summary>
        internal ResetWeatherProviderRequestMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
            : base (
                request: xmlElement.GetResetWeatherProviderRequestFromElement("request", "", nsmgr),
                xmlElement: xmlElement,
                defaultPrefix,
                nsmgr: nsmgr
            )
        {
        }
        /// <inheritdoc/>
        public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
        {
            // Adds nothing to the base output, so this record's JSON form is decided entirely by
            // the base.
            base.ToJson(writer);
        }
        /// <inheritdoc/>
        public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            // Wraps the content in a ResetWeatherProviderRequestMessage element in the record's
            // namespace; WriteXmlAttributesAsync and WriteXmlElementsAsync are not overridden
            // here, so the inherited versions write the content, attributes first as XmlWriter
            // requires.
            await writer.WriteStartElementAsync(default, "ResetWeatherProviderRequestMessage", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        ///<inheritdoc cref="Torrinix.Messaging.IMessage.Type"/>
        /// <summary>
        /// Gets the initial value of the <see cref="Type"/> property.
        /// </summary>
        /// <value>Actors/Weather/WeatherProvider/Requests/ResetWeatherProvider</value>
        [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("_t")]
        [global::System.Xml.Serialization.XmlElementAttribute("_t")]
        public override string Type => "Actors/Weather/WeatherProvider/Requests/ResetWeatherProvider";
        /// <inheritdoc/>
        protected internal override Torrinix.Messaging.NotificationMessage ToNotification(
            Torrinix.Messaging.IResponseMessage response,
            System.Guid targetActorId
            ) => new ResetWeatherProviderNotificationMessage(
                this,
                response,
                targetActorId
            );
        /// <inheritdoc/>
        public override string ToString()
        {
            // Same shape as a compiler-generated record string, but the member list comes entirely
            // from base.PrintMembers, because this record declares no members of its own to print.
            var builder = new System.Text.StringBuilder();
            builder.Append(@"ResetWeatherProviderRequestMessage");
            builder.Append(@" { ");
            // Whether the space before the closing brace appears depends on what the base
            // PrintMembers returns.
            if (PrintMembers(builder))
            {
                builder.Append(@" ");
            }
            builder.Append(@"}");
            return builder.ToString();
        }
        /// <inheritdoc/>
        protected override bool PrintMembers(System.Text.StringBuilder builder) => base.PrintMembers(builder);
        /// <inheritdoc/>
        public override int GetHashCode() => base.GetHashCode();
        /// <inheritdoc/>
        public bool Equals(ResetWeatherProviderRequestMessage? other) => (object)this == other || base.Equals(other);
        /// <summary>
        /// Called for with expressions; it copies nothing itself and relies on the base copy
        /// constructor, since this record declares no fields.
        /// </summary>
        private ResetWeatherProviderRequestMessage(ResetWeatherProviderRequestMessage original) : base(original)
        {
        }
    }
}
