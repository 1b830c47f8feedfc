/*
 * Carries an update-tariff request together with its response to a target actor, and turns that
 * pairing to and from JSON and XML. It is built either from a live request and response or by
 * parsing JSON or XML through the base constructors. JSON output, printing, hashing and equality
 * are left to the base. XML output wraps the base's attributes and elements in a root element
 * named after the type.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Tariffs.Requests;

/// <summary>
/// This namespace must stay the same as the one ToXmlAsync writes, so that the attribute and the
/// hand-written root element describe one element.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UpdateTariffNotificationMessage")]
public sealed record UpdateTariffNotificationMessage : NotificationMessage
{
    /// <summary>Creates a new <c>Update Tariff NotificationMessage</c> instance.</summary>
    public UpdateTariffNotificationMessage(IUpdateTariffRequestMessage request, IResponseMessage response,
                                           Guid targetActorId)
        : base((IRequestMessage)request, response, targetActorId)
    {
    }

    #region Constructors - Json

    /// <summary>
    /// All fields are read by the base; this type adds no members of its own.
    /// </summary>
    internal UpdateTariffNotificationMessage(JsonElement json)
        : base(json)
    {
    }

    #endregion

    #region Constructors - Xml

    internal UpdateTariffNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    #endregion

    #region Serializers - Json

    public override void ToJson(Utf8JsonWriter writer) =>
        base.ToJson(writer);

    #endregion

    #region Serializers - Xml

    /// <summary>
    /// The order must be start element, then attributes, then child elements. XmlWriter cannot add
    /// attributes once content has been written. With a null prefix, the writer uses a prefix
    /// already in scope for the namespace, or declares the namespace as the default.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Start the <root> element
        await writer.WriteStartElementAsync(null, "UpdateTariffNotificationMessage", "urn:ieee:std:2030.5:ns")
                    .ConfigureAwait(false);

        // Write the namespace declarations and attributes
        // IMPORTANT: Namespace declarations MUST be written immediately after WriteStartElementAsync
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        // Write the elements
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        // Close the </root>
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    #endregion

    /// <summary>
    /// The value is the same as the Type of UpdateTariffRequestMessage, which ties this
    /// notification to the request kind it reports.
    /// </summary>
    [JsonPropertyName("_rt"),
     XmlElement("_rt")]
    public override string RequestType
        => "Actors/Tariffs/Requests/UpdateTariff";

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append(nameof(UpdateTariffNotificationMessage));
        builder.Append(" { ");
        // PrintMembers returns true only when it appended something, so a message with no members
        // prints as "UpdateTariffNotificationMessage { }".
        if (PrintMembers(builder))
            builder.Append(' ');

        builder.Append('}');

        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder) =>
        base.PrintMembers(builder);

    /// <inheritdoc />
    public override int GetHashCode() =>
        base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(UpdateTariffNotificationMessage? other) =>
        ReferenceEquals(this, other) || base.Equals(other);

    /// <inheritdoc />
    protected override Type EqualityContract => typeof(UpdateTariffNotificationMessage);

    /// <summary>
    /// Record with-expressions use this copy constructor; copying is left to the base.
    /// </summary>
    private UpdateTariffNotificationMessage(UpdateTariffNotificationMessage original) : base(original)
    {
    }
}
