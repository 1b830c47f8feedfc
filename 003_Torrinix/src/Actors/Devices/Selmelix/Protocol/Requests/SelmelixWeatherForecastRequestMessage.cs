using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Represents a request message for weather forecast requests.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixWeatherForecastRequestMessage")]
public sealed record SelmelixWeatherForecastRequestMessage : GrainRequestMessage<ISelmelixWeatherForecastRequest>,
    ISelmelixWeatherForecastRequestMessage, IEquatable<SelmelixWeatherForecastRequestMessage>
{
    /// <summary>
    /// The correlation message and target actor id are passed to the base, which builds the request
    /// envelope; source is optional.
    /// </summary>
    public SelmelixWeatherForecastRequestMessage(IMessage correlation, Guid actorId,
        ISelmelixWeatherForecastRequest request, RequestSource? source = null) : base(correlation, actorId, request,
        source)
    {
    }

    /// <summary>
    /// The inner request is read from the "request" property before the base reads the shared
    /// envelope fields from the same JSON.
    /// </summary>
    internal SelmelixWeatherForecastRequestMessage(JsonElement json) :
        base(
            json.GetSelmelixWeatherForecastRequest("request"), json)
    {
    }

    /// <summary>
    /// The inner request is looked up with defaultPrefix, so it resolves in the same namespace as
    /// the envelope.
    /// </summary>
    internal SelmelixWeatherForecastRequestMessage(XmlElement xmlElement, string defaultPrefix,
        XmlNamespaceManager nsmgr) :
        base(xmlElement.GetSelmelixWeatherForecastRequestFromElement("request", defaultPrefix, nsmgr), xmlElement,
            defaultPrefix, nsmgr)
    {
    }

    /// <summary>
    /// No extra fields are added; the JSON shape is the base envelope plus the Type discriminator.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace must match the XmlType attribute above, or XML written
        // here would not read back as this type.
        await writer.WriteStartElementAsync(null, "SelmelixWeatherForecastRequestMessage",
            "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go out first: the XML writer only accepts attributes before any child content
        // is written.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The "_t" value names this message type in both JSON and XML, so changing the string breaks
    /// messages that are already stored or in flight.
    /// </summary>
    [property: JsonPropertyName("_t")]
    [property: XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixWeatherForecast";

    /// <summary>
    /// Creates a notification message from this request and the provided response data.
    /// </summary>
    /// <param name="response">The response message containing the requested data.</param>
    /// <param name="targetActorId">The target actor identifier for the notification.</param>
    /// <returns>A notification message containing the weather forecast response data.</returns>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        // Pairs this request with its response so the answer reaches the target actor as a weather
        // forecast notification.
        return new SelmelixWeatherForecastNotificationMessage(this, response, targetActorId);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("SelmelixWeatherForecastRequestMessage");
        sb.Append(" { ");
        // The extra space is added only when members were printed, which keeps an empty body as "{
        // }".
        if (PrintMembers(sb)) sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <inheritdoc />
    public bool Equals(SelmelixWeatherForecastRequestMessage other)
    {
        // A reference match returns early; any other case is settled by the base record's
        // equality.
        if (ReferenceEquals(this, other)) return true;
        return base.Equals(other);
    }

    /// <summary>
    /// Record copy constructor, used by with-expressions; the copy is left entirely to the base.
    /// </summary>
    private SelmelixWeatherForecastRequestMessage(SelmelixWeatherForecastRequestMessage original) : base(original)
    {
    }
}
