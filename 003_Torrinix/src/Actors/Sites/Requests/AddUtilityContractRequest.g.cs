namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// AddUtilityContractRequest
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddUtilityContractRequest")]
    public sealed record AddUtilityContractRequest : IAddUtilityContractRequest, Torrinix.Graph.IGraphSerializable, Torrinix.Graph.IXmlSerialize, Torrinix.Graph.IJsonSerialize
    {
        [System.Text.Json.Serialization.JsonPropertyName("billingDayOfMonth")]
        [System.Xml.Serialization.XmlElementAttribute("billingDayOfMonth")]
        public int BillingDayOfMonth { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("contractId")]
        [System.Xml.Serialization.XmlElementAttribute("contractId")]
        public System.Guid ContractId { get; init; }

        /// <inheritdoc />
        public AddUtilityContractRequest(int billingDayOfMonth, System.Guid contractId)
        {
            BillingDayOfMonth = billingDayOfMonth;
            ContractId = contractId;
        }

        /// <inheritdoc />
        internal AddUtilityContractRequest(System.Text.Json.JsonElement json)
        {
            BillingDayOfMonth = Torrinix.Text.Json.JsonElementExtensions.GetInt32(json, "billingDayOfMonth");
            ContractId = Torrinix.Text.Json.JsonElementExtensions.GetGuid(json, "contractId");
        }

        /// <inheritdoc />
        internal AddUtilityContractRequest(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            BillingDayOfMonth = System.Xml.Serialization.XmlElementExtensions.GetInt32FromElement(xmlElement, "billingDayOfMonth", defaultPrefix, nsmgr);
            ContractId = System.Xml.Serialization.XmlElementExtensions.GetGuidFromElement(xmlElement, "contractId", defaultPrefix, nsmgr);
        }

        /// <inheritdoc />
        public void ToJson(System.Text.Json.Utf8JsonWriter writer)
        {
            Torrinix.Text.Json.JsonElementExtensions.WriteInt32(writer, "billingDayOfMonth", BillingDayOfMonth);
            Torrinix.Text.Json.JsonElementExtensions.WriteGuid(writer, "contractId", ContractId);
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "AddUtilityContractRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
        {
            await System.Xml.Serialization.AsyncXmlElementExtensions.WriteInt32ToElementAsync(writer, "billingDayOfMonth", null, null, BillingDayOfMonth).ConfigureAwait(false);
            await System.Xml.Serialization.AsyncXmlElementExtensions.WriteGuidToElementAsync(writer, "contractId", null, null, ContractId).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public System.Threading.Tasks.ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer) => default;

    }
}
