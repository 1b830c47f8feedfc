using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Messaging;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices.Requests;

/// <summary>
/// The AddTransaction notification.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddTransactionNotificationMessage")]
public sealed record AddTransactionNotificationMessage : NotificationMessage<ITransactionDefinition>
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof(AddTransactionNotificationMessage);

    /// <summary>
    /// Initializes a new instance of the <see cref="AddTransactionNotificationMessage"/> class.
    /// </summary>
    /// <param name="request">The triggering request.</param>
    /// <param name="response">The response.</param>
    /// <param name="targetActorId">The actor to receive the notification.</param>
    public AddTransactionNotificationMessage(IAddTransactionRequestMessage request, IResponseMessage response, Guid targetActorId)
     : base(request, request.Request, response, targetActorId) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddTransactionNotificationMessage"/> class.
    /// Json serialization.
    /// </summary>
    /// <param name="json">The json element.</param>
    internal AddTransactionNotificationMessage(JsonElement json)
        : base(json.GetTransactionDefinition("request"), json) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddTransactionNotificationMessage"/> class.
    /// </summary>
    /// <param name="xmlElement">The element that contains the data.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    internal AddTransactionNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetTransactionDefinitionFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr) { }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The JSON form is entirely the base output, including the "request" payload that the JSON
        // constructor reads back.
        base.ToJson(writer);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name must match the XmlType TypeName on this record so that this type's own
        // output can be read back.
        await writer.WriteStartElementAsync(null, "AddTransactionNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must come before child elements, because XmlWriter rejects attributes once
        // content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc cref="NotificationMessage.RequestType"/>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Requests/AddTransaction";

    /// <inheritdoc/>
    public override string ToString()
    {
        // The name is a literal string, so it has to be updated if the record is ever renamed.
        var builder = new StringBuilder();
        builder.Append("AddTransactionNotificationMessage");
        builder.Append(" { ");
        // The space is added only when members were printed, giving "Name { members }" rather than
        // "Name { members}".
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
        // No members of its own, so the printed text comes from the base alone.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // No fields are added, so the base hash stays consistent with Equals, which also defers to
        // the base.
        return base.GetHashCode();
    }

    /// <inheritdoc/>
    public bool Equals(AddTransactionNotificationMessage? other)
    {
        // The reference check is only a shortcut; the type match comes from EqualityContract in
        // the base equality.
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// Copy constructor used by "with" expressions; it is private because the record is sealed.
    /// </summary>
    private AddTransactionNotificationMessage(AddTransactionNotificationMessage original) : base(original) { }
}
