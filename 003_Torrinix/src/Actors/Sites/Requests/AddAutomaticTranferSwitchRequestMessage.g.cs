namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// AddAutomaticTranferSwitchRequestMessage
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddAutomaticTranferSwitchRequestMessage")]
    public sealed record AddAutomaticTranferSwitchRequestMessage : Torrinix.Messaging.RequestMessage<Torrinix.Actors.Devices.AutomaticTransferSwitches.IAutomaticTransferSwitchDefinition>, IAddAutomaticTranferSwitchRequestMessage, Torrinix.Messaging.IRequestMessage<Torrinix.Actors.Devices.AutomaticTransferSwitches.IAutomaticTransferSwitchDefinition>, Torrinix.Messaging.IRequestMessage, Torrinix.Messaging.IMessage, Torrinix.Graph.IGraphSerializable, Torrinix.Graph.IXmlSerialize, Torrinix.Graph.IJsonSerialize
    {
        /// <inheritdoc />
        [System.Text.Json.Serialization.JsonPropertyName("_t")]
        [System.Xml.Serialization.XmlElementAttribute("_t")]
        public override string Type =>
            "Actors/Sites/Requests/AddAutomaticTranferSwitch";

        /// <inheritdoc />
        public AddAutomaticTranferSwitchRequestMessage(Torrinix.Messaging.IMessage correlation, System.Guid actorId, Torrinix.Actors.Devices.AutomaticTransferSwitches.IAutomaticTransferSwitchDefinition request, System.Nullable<Torrinix.Messaging.RequestSource> source = null) : base(correlation, actorId, request, source)
        {
        }

        /// <inheritdoc />
        internal AddAutomaticTranferSwitchRequestMessage(System.Text.Json.JsonElement json) : base(Torrinix.Actors.Devices.AutomaticTransferSwitches.AutomaticTransferSwitchDefinitionJsonSerializer.GetAutomaticTransferSwitchDefinition(json, "request"), json)
        {
        }

        /// <inheritdoc />
        internal AddAutomaticTranferSwitchRequestMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(Torrinix.Actors.Devices.AutomaticTransferSwitches.AutomaticTransferSwitchDefinitionXmlSerializer.GetAutomaticTransferSwitchDefinitionFromElement(xmlElement, "request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
        {
        }

        /// <inheritdoc />
        public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        /// <inheritdoc />
        public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "AddAutomaticTranferSwitchRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc />
        protected internal override Torrinix.Messaging.NotificationMessage ToNotification(Torrinix.Messaging.IResponseMessage response, System.Guid targetActorId) =>
            new AddAutomaticTranferSwitchNotificationMessage((IAddAutomaticTranferSwitchRequestMessage)this, response, targetActorId);

    }
}
