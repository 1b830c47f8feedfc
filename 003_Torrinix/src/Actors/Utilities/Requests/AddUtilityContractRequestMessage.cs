/*
 * Request message that asks an actor to add a utility contract, carrying an
 * IUtilityContractDefinition as its payload on top of the correlation, target actor id and
 * optional source handled by RequestMessage. It can be built directly or rebuilt from JSON or XML,
 * where the payload is read from the "request" child and the base constructors read the remaining
 * fields. JSON output is left entirely to the base. XML output wraps the base attribute and
 * element writers in an AddUtilityContractRequestMessage element in the 2030.5 namespace. When a
 * response arrives, ToNotification pairs this request with it in an
 * AddUtilityContractNotificationMessage for a target actor.
 */
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Torrinix.Messaging;
using System.Threading.Tasks;
using Torrinix.Actors.Utilities.Contracts;

namespace Torrinix.Actors.Utilities.Requests;


[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddUtilityContractRequestMessage")]
public sealed record AddUtilityContractRequestMessage 
    : RequestMessage<IUtilityContractDefinition>, IEquatable<AddUtilityContractRequestMessage>, IAddUtilityContractRequestMessage
{

    /// <summary>
    /// Record equality compares EqualityContract, so returning this exact type stops a record of
    /// another type with the same fields from comparing equal.
    /// </summary>
    protected override Type EqualityContract => typeof(AddUtilityContractRequestMessage);

    /// <inheritdoc/>
    public AddUtilityContractRequestMessage(IMessage correlation,
        Guid actorId, 
        IUtilityContractDefinition request,
        RequestSource? source = null) 
    : base(correlation, actorId, request, source)
    { }

    #region Json Serializable Implementation

    /// <summary>
    /// The payload is read from the "request" property first and handed to the base together with
    /// the whole element, which reads the shared message fields itself.
    /// </summary>
    internal AddUtilityContractRequestMessage(JsonElement json) 
        : base(json.GetUtilityContractDefinition("request"), json) { }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    #endregion Json Serializable Implementation

    #region Xml Serializable Implementation

    /// <inheritdoc/>
    internal AddUtilityContractRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetUtilityContractDefinitionFromElement("request", defaultPrefix, nsmgr)
            , xmlElement, defaultPrefix, nsmgr)
    { }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // An XmlWriter needs attributes before any child element, so the order start, attributes,
        // elements, end must stay as it is.
        await writer.WriteStartElementAsync(default, "AddUtilityContractRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    #endregion  Xml Serializable Implementation

    /// <inheritdoc/>
    [JsonPropertyName("_t"),
        XmlElement("_t")]
    public override string Type => "Actors/Utilities/Requests/AddUtilityContract";

    /// <inheritdoc/>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => 
        new AddUtilityContractNotificationMessage(this, response, targetActorId);

    /// <inheritdoc/>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder($"{nameof(AddUtilityContractRequestMessage)}");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public bool Equals(AddUtilityContractRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Private copy constructor that `with` expressions use to clone the record; it adds no fields,
    /// so all copying happens in the base.
    /// </summary>
    private AddUtilityContractRequestMessage(AddUtilityContractRequestMessage original)
        : base(original)
    { }
}
