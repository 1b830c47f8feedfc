using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;


using Torrinix.Text.Json;

namespace Torrinix.Authentication
{
    /// <summary>
    /// Subscription encapsulation for the public facing.
    /// </summary>
    [XmlType("SubscriptionContext", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record SubscriptionContext : ISubscriptionContext
    {
        public SubscriptionContext(Guid actorId, bool isRewindable)
        {
            ActorId = actorId;
            IsRewindable = isRewindable;
        }


        #region Read

        /// <summary>
        /// Both properties must be present. Missing-property behaviour is up to the
        /// Torrinix.Text.Json helpers.
        /// </summary>
        internal SubscriptionContext(JsonElement json)
        {
            ActorId = json.GetGuid("actorId");
            IsRewindable = json.GetBoolean("isRewindable");
        }

        /// <summary>
        /// The element names are resolved through defaultPrefix, which must be mapped in nsmgr to
        /// the 2030.5 namespace.
        /// </summary>
        internal SubscriptionContext(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            ActorId = xmlElement.GetGuidFromElement("actorId", defaultPrefix, nsmgr);
            IsRewindable = xmlElement.GetBooleanFromElement("isRewindable", defaultPrefix, nsmgr);
        }

        #endregion

        #region Write

        public void ToJson(Utf8JsonWriter writer)
        {
            writer.WriteGuid("actorId", ActorId);
            writer.WriteBoolean("isRewindable", IsRewindable);
        }
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Attributes must be written before any child element, so the call order below has to
            // stay as it is.
            await writer.WriteStartElementAsync(default, "SubscriptionContext", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// This type has no attributes. The method exists so the write sequence matches other
        /// serialisable types.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => ValueTask.CompletedTask;

        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // A default prefix and namespace are passed, so the children take on the namespace of
            // the enclosing element.
            await writer.WriteGuidToElementAsync("actorId", default, default, ActorId).ConfigureAwait(false);
            await writer.WriteBooleanToElementAsync("isRewindable", default, default, IsRewindable).ConfigureAwait(false);
        }

        #endregion

        /// <summary>
        /// The deviceActor ID. I do not believe we need this on the public, but we will include it.
        /// </summary>
        [JsonPropertyName("actorId")]
        [XmlElement("actorId")]
        public Guid ActorId { get; init; }

        /// <summary>
        /// The initial state must be relayed to an endpoint if this is true. The data must be stored for playback.
        /// </summary>
        [JsonPropertyName("isRewindable")]
        [XmlElement("isRewindable")]
        public bool IsRewindable { get; init; }

    }
}
