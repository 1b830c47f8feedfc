using System;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Web;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Messaging;

namespace Torrinix.Actors.Sites.Requests;

#region Classes

/// <summary>
/// A request message that represents adding a utility contract.
/// </summary>
[XmlType(TypeName = "AddUtilityContractRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddUtilityContractRequestMessage : RequestMessage<IAddUtilityContractRequest>, IAddUtilityContractRequestMessage
{
    /// <summary>
    /// The default constructor.
    /// </summary>
    public AddUtilityContractRequestMessage(IMessage correlation, Guid actorId, IAddUtilityContractRequest request, RequestSource? source = null) : base(correlation, actorId, request, source)
    {
    }
    /// <summary>
    /// The request is read from the child element named "request" with the given prefix, and is then
    /// passed to the base constructor, which reads the rest of the message.
    /// </summary>
    internal AddUtilityContractRequestMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement.GetAddUtilityContractRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }
    /// <summary>
    /// The request comes from the "request" property of the same JSON object that the base reads
    /// its own fields from.
    /// </summary>
    internal AddUtilityContractRequestMessage(JsonElement json) : base(json.GetAddUtilityContractRequest("request"), json)
    {
    }
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the writer pick the prefix bound to the 2030.5 namespace, and the
        // start and end calls must stay paired.
        await writer.WriteStartElementAsync(null, "AddUtilityContractRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child elements while the start tag is still open.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false); // End of AddUtilityContractRequestMessage
    }
    public override void ToJson(Utf8JsonWriter writer)
    {
        // This type adds no fields of its own, so the base writer produces the whole JSON body.
        base.ToJson(writer);
    }
    /// <inheritdoc/>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new AddUtilityContractNotificationMessage(this, response, targetActorId);

    /// <summary>
    /// Gets or sets "Actors/Sites/Requests/AddUtilityContract".
    /// </summary>
    /// <remarks>
    /// <para>
    /// Takes XML element: <c>&lt;_t&gt;</c>.
    /// Takes JSON property: <c>"_t"</c>.
    /// </para>
    /// </remarks>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Sites/Requests/AddUtilityContract";

    /// <inheritdoc/>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(nameof(AddUtilityContractRequestMessage));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }
    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers((StringBuilder)builder);
    /// <inheritdoc/>
    public override int GetHashCode() => base.GetHashCode();
    /// <inheritdoc/>
    public bool Equals(AddUtilityContractRequestMessage? other) => ((object)this == (object?)other || base.Equals((RequestMessage<IAddUtilityContractRequest>?)other));
    /// <inheritdoc/>
    private AddUtilityContractRequestMessage(AddUtilityContractRequestMessage original) : base((RequestMessage<IAddUtilityContractRequest>)original)
    {
    }
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof(AddUtilityContractRequestMessage);
}
#endregion
