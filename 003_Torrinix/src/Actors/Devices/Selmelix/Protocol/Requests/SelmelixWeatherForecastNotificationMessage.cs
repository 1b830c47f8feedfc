/*
 * Carries the reply to a weather forecast request as a notification. All its data, JSON and XML
 * reading, equality and hashing live in the NotificationMessage base. This sealed record adds only
 * its XML element name, its request type tag and its ToString label. The request message builds
 * one through ToNotification, passing itself as the request.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Represents a notification message containing weather forecast response data.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixWeatherForecastNotificationMessage")]
public sealed record SelmelixWeatherForecastNotificationMessage : NotificationMessage,
    IEquatable<SelmelixWeatherForecastNotificationMessage>
{
    /// <summary>
    /// The request is kept as an interface, so a notification can be built from any
    /// ISelmelixWeatherForecastRequestMessage.
    /// </summary>
    public SelmelixWeatherForecastNotificationMessage(ISelmelixWeatherForecastRequestMessage request,
        IResponseMessage response, Guid targetActorId) :
        base(request, response, targetActorId)
    {
    }

    /// <summary>
    /// Adds no fields of its own, so reading from JSON is left wholly to the base constructor.
    /// </summary>
    internal SelmelixWeatherForecastNotificationMessage(JsonElement json) : base(json)
    {
    }

    internal SelmelixWeatherForecastNotificationMessage(XmlElement xmlElement, string defaultPrefix,
        XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix,
        nsmgr)
    {
    }

    /// <summary>
    /// Adds nothing to the base output, whereas ToXmlAsync wraps the base parts in a named element
    /// of its own.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The null prefix puts the element in the URN as the default namespace. Attributes must
        // follow the start tag and precede any child elements, which is why the three writes run
        // in this order.
        await writer.WriteStartElementAsync(null, "SelmelixWeatherForecastNotificationMessage",
            "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// This is the same string the request message returns from Type, which ties a notification to
    /// its kind of request.
    /// </summary>
    [property: JsonPropertyName("_rt")]
    [property: XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixWeatherForecast";

    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("SelmelixWeatherForecastNotificationMessage");
        sb.Append(" { ");
        // With no members printed the result is "SelmelixWeatherForecastNotificationMessage { }";
        // when members are printed, a space is added before the closing brace.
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
    public bool Equals(SelmelixWeatherForecastNotificationMessage other)
    {
        // Returns true at once for the same instance; every other comparison is left to the base.
        if (ReferenceEquals(this, other)) return true;
        return base.Equals(other);
    }

    private SelmelixWeatherForecastNotificationMessage(SelmelixWeatherForecastNotificationMessage original) : base(original)
    {
    }
}
