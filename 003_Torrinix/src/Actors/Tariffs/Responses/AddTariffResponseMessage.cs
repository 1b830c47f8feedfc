/*
 * Answers an add-tariff request, with an optional IAddTariffResponse payload or an error. In code
 * it is created only for failures, through ForException. Otherwise it comes from parsing JSON or
 * XML, where the "result" child is read with TryGet lookups so its absence does not stop parsing.
 * XML output follows the same root, attributes, elements and close sequence as the other messages.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;

namespace Torrinix.Actors.Tariffs.Responses;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddTariffResponseMessage")]
public sealed record AddTariffResponseMessage : ResponseMessage<IAddTariffResponse>, IAddTariffResponseMessage
{
    /// <summary>
    /// This is private, so outside code reaches it only through ForException. The base stores the
    /// request and the error.
    /// </summary>
    private AddTariffResponseMessage(IRequestMessage request, RequestException error)
        : base(request, error)
    {
    }

    /// <summary>
    /// It takes the concrete RequestMessage and passes it on as IRequestMessage.
    /// </summary>
    public static AddTariffResponseMessage ForException(RequestMessage request, RequestException e) =>
        new(request, e);

    #region Constructors - Json

    /// <summary>
    /// The TryGet lookup makes "result" optional, unlike the required "request" lookup in
    /// UpdateTariffRequestMessage.
    /// </summary>
    internal AddTariffResponseMessage(JsonElement json)
        : base(json.TryGetAddTariffResponse("result"), json)
    {
    }

    #endregion

    #region Constructors - Xml

    /// <summary>
    /// The "result" element is looked up with an empty prefix, while the base receives
    /// defaultPrefix for its own fields.
    /// </summary>
    internal AddTariffResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.TryGetAddTariffResponseFromElement("result", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    #endregion

    #region Serializers - Json

    public override void ToJson(Utf8JsonWriter writer) =>
        base.ToJson(writer);

    #endregion

    #region Serializers - Xml

    /// <summary>
    /// The ordering constraint is the same as in the request messages: attributes must be written
    /// before any child element.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Start the <root> element
        await writer.WriteStartElementAsync(null, "AddTariffResponseMessage", "urn:ieee:std:2030.5:ns")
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
    /// This string is written as "_t" and identifies the message kind when it is read back.
    /// </summary>
    [JsonPropertyName("_t"),
     XmlElement("_t")]
    public override string Type
        => "Actors/Tariffs/Responses/AddTariff";

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append(nameof(AddTariffResponseMessage));
        builder.Append(" { ");
        // The space is appended only when members were printed.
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
    public bool Equals(AddTariffResponseMessage? other) =>
        ReferenceEquals(this, other) || base.Equals(other);

    /// <inheritdoc />
    protected override Type EqualityContract => typeof(AddTariffResponseMessage);

    /// <summary>
    /// Record with-expressions use this copy constructor.
    /// </summary>
    private AddTariffResponseMessage(AddTariffResponseMessage original) : base(original)
    {
    }
}
