using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Torrinix.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Request for the availability forecast result. When it is turned into a notification, the reply
/// becomes a SelmelixEvAvailabilityForecastResultNotificationMessage.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixEvAvailabilityForecastResultRequestMessage")]
public sealed record SelmelixEvAvailabilityForecastResultRequestMessage
    : GrainRequestMessage<ISelmelixEvAvailabilityForecastResultRequest>, ISelmelixEvAvailabilityForecastResultRequestMessage,
        IEquatable<SelmelixEvAvailabilityForecastResultRequestMessage>
{
    /// <summary>
    /// Pins equality to this exact type, so two different request message types with the same
    /// payload never compare equal.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixEvAvailabilityForecastResultRequestMessage);

    #region Constructors

    /// <summary>
    ///     Creates a new instance of <see cref="SelmelixEvAvailabilityForecastResultRequestMessage" />
    /// </summary>
    /// <param name="correlation">Message requesting the device message.</param>
    /// <param name="actorId">Identifier of the targeted actor.</param>
    /// <param name="request">Actual action requested.</param>
    /// <param name="source">The source of the request, for tracking with <see cref="RequestManager" /></param>
    public SelmelixEvAvailabilityForecastResultRequestMessage(IMessage correlation, Guid actorId, ISelmelixEvAvailabilityForecastResultRequest request, RequestSource? source = null) : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    ///     Creates a new <see cref="SelmelixEvAvailabilityForecastResultRequestMessage" />.
    /// </summary>
    /// <param name="json">Serialized <see cref="IGraphSerializable" />.</param>
    internal SelmelixEvAvailabilityForecastResultRequestMessage(System.Text.Json.JsonElement json)
        : base(SelmelixEvAvailabilityForecastResultRequestJsonSerializer.GetSelmelixEvAvailabilityForecastResultRequest(json, "request"), json)
    {
    }

    /// <summary>
    ///     Create a new <see cref="SelmelixEvAvailabilityForecastResultRequestMessage" />.
    /// </summary>
    /// <param name="xmlElement">Serialized <see cref="XmlElement" />.</param>
    /// <param name="defaultPrefix">Default namespace prefix.</param>
    /// <param name="nsmgr">Namespace manager.</param>
    internal SelmelixEvAvailabilityForecastResultRequestMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetSelmelixEvAvailabilityForecastResultRequestFromElement("request", defaultPrefix: "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    #endregion

    #region Methods

    /// <inheritdoc />
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        // Only base fields are serialised. The nested request and the "_t" tag are written by the
        // base type.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // The element name must match the XmlType TypeName above so that a round trip through XML
        // resolves to this type.
        await writer.WriteStartElementAsync(null, "SelmelixEvAvailabilityForecastResultRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes are written first, because XmlWriter does not accept attributes after child
        // content.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    #endregion

    #region Properties

    /// <inheritdoc />
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixEvAvailabilityForecastResult";

    #endregion

    #region Subscription

    /// <inheritdoc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new SelmelixEvAvailabilityForecastResultNotificationMessage(this, response, targetActorId);

    #endregion

    #region ToString

    /// <inheritdoc />
    public override string ToString()
    {
        // Mirrors the compiler's record ToString format, using a fixed type name.
        var builder = new StringBuilder();
        builder.Append("SelmelixEvAvailabilityForecastResultRequestMessage");
        builder.Append(" { ");
        // When no members are printed, the trailing space is skipped so the output reads "Name {
        // }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    #endregion

    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(SelmelixEvAvailabilityForecastResultRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
}

/// <summary>
/// Extension readers that build this request from JSON. Each one delegates to the JsonElement
/// constructor, which needs a "request" property inside the element.
/// </summary>
public static class SelmelixEvAvailabilityForecastResultRequestMessageJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixEvAvailabilityForecastResultRequestMessage GetSelmelixEvAvailabilityForecastResultRequestMessage(this System.Text.Json.JsonElement element) => new SelmelixEvAvailabilityForecastResultRequestMessage(element);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixEvAvailabilityForecastResultRequestMessage GetSelmelixEvAvailabilityForecastResultRequestMessage(this System.Text.Json.JsonElement element, string propertyName) => element.GetObject(propertyName, GetSelmelixEvAvailabilityForecastResultRequestMessage);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixEvAvailabilityForecastResultRequestMessage? TryGetSelmelixEvAvailabilityForecastResultRequestMessage(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetSelmelixEvAvailabilityForecastResultRequestMessage);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixEvAvailabilityForecastResultRequestMessage> GetSelmelixEvAvailabilityForecastResultRequestMessageArray(this System.Text.Json.JsonElement element) => element.GetObjectArray(GetSelmelixEvAvailabilityForecastResultRequestMessage);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixEvAvailabilityForecastResultRequestMessage> GetSelmelixEvAvailabilityForecastResultRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetSelmelixEvAvailabilityForecastResultRequestMessage);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixEvAvailabilityForecastResultRequestMessage>? TryGetSelmelixEvAvailabilityForecastResultRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetSelmelixEvAvailabilityForecastResultRequestMessage);
}

/// <summary>
/// XML counterparts. The prefix defaults to "ns" and the namespace to the IEEE 2030.5 namespace
/// when the caller omits them.
/// </summary>
public static class SelmelixEvAvailabilityForecastResultRequestMessageXmlSerializer
{
    /// <summary>
    /// The defaults apply separately to each argument, so passing only one of prefix or nsmgr still
    /// fills in the other.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixEvAvailabilityForecastResultRequestMessage GetSelmelixEvAvailabilityForecastResultRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) => new SelmelixEvAvailabilityForecastResultRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixEvAvailabilityForecastResultRequestMessage GetSelmelixEvAvailabilityForecastResultRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEvAvailabilityForecastResultRequestMessageFromElement);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixEvAvailabilityForecastResultRequestMessage? TryGetSelmelixEvAvailabilityForecastResultRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEvAvailabilityForecastResultRequestMessageFromElement);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixEvAvailabilityForecastResultRequestMessage> GetSelmelixEvAvailabilityForecastResultRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEvAvailabilityForecastResultRequestMessageFromElement);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixEvAvailabilityForecastResultRequestMessage>? TryGetSelmelixEvAvailabilityForecastResultRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEvAvailabilityForecastResultRequestMessageFromElement);
}
