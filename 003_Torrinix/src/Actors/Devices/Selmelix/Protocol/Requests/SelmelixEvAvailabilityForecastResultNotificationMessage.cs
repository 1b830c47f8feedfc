/*
 * Represents the notification that answers an EV availability forecast result request, built from
 * the request message, the response and the id of the target actor, with all three handed to the
 * NotificationMessage base. Instances are also rebuilt from JSON or XML through internal
 * constructors, which are reached through the two extension classes below. Writing back out
 * mirrors this: JSON output comes entirely from the base, while XML output wraps the base's
 * attributes and elements in an element whose name and namespace match the XmlType declaration.
 * Equality, hashing and member printing all defer to the base, with only the type identity fixed
 * here.
 */
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
///     Message containing the results of the requested <see cref="ISelmelixEvAvailabilityForecastResultRequest"/>.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixEvAvailabilityForecastResultNotificationMessage")]
public sealed record SelmelixEvAvailabilityForecastResultNotificationMessage
    : NotificationMessage, IEquatable<SelmelixEvAvailabilityForecastResultNotificationMessage>
{
    /// <summary>
    /// Reports this exact type as the record's equality contract, which record equality uses to
    /// tell derived record types apart.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixEvAvailabilityForecastResultNotificationMessage);

    #region Constructors

    /// <summary>
    ///     Creates a new <see cref="SelmelixEvAvailabilityForecastResultNotificationMessage"/>.
    /// </summary>
    /// <param name="request">Requesting message.</param>
    /// <param name="response">Response.</param>
    /// <param name="targetActorId">Identifier of the actor requesting the message.</param>
    public SelmelixEvAvailabilityForecastResultNotificationMessage(ISelmelixEvAvailabilityForecastResultRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, response, targetActorId)
    {
    }

    /// <summary>
    /// Reached through GetSelmelixEvAvailabilityForecastResultNotificationMessage on a JsonElement;
    /// all field parsing is done by the base constructor.
    /// </summary>
    internal SelmelixEvAvailabilityForecastResultNotificationMessage(System.Text.Json.JsonElement json)
        : base(json)
    {
    }

    /// <summary>
    /// The prefix and namespace manager come from the XML extension methods, which fall back to the
    /// prefix "ns" bound to the 2030.5 namespace when callers pass none.
    /// </summary>
    internal SelmelixEvAvailabilityForecastResultNotificationMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    #endregion

    #region Methods

    /// <inheritdoc />
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        // The type adds no fields of its own, so its JSON output is exactly the base's.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // The element name and namespace match the XmlType declaration, so the XML written here
        // has the same shape that the XML constructor reads back.
        await writer.WriteStartElementAsync(null, "SelmelixEvAvailabilityForecastResultNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes are written before any child elements, because an XmlWriter cannot add
        // attributes to an element once its content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Each write is awaited before the next one starts, which keeps the start tag, attributes,
        // children and end tag in order on the writer.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    #endregion

    #region Properties

    /// <inheritdoc/>
    [System.Text.Json.Serialization.JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixEvAvailabilityForecastResult";

    #endregion

    #region ToString

    /// <inheritdoc />
    public override string ToString()
    {
        // Produces the same layout as compiler-generated record ToString, for example
        // "SelmelixEvAvailabilityForecastResultNotificationMessage { A = 1 }". The layout is rebuilt
        // here because the type name is written as a fixed literal.
        var builder = new StringBuilder();
        builder.Append("SelmelixEvAvailabilityForecastResultNotificationMessage");
        builder.Append(" { ");
        // PrintMembers returns true only when it appended at least one member, so that is the only
        // case that needs a space before the closing brace: with no members the text is
        // "SelmelixEvAvailabilityForecastResultNotificationMessage { }", and with one member it is
        // "SelmelixEvAvailabilityForecastResultNotificationMessage { A = 1 }".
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
    public bool Equals(SelmelixEvAvailabilityForecastResultNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);
}

/// <summary>
/// Extension methods that turn JSON into this message type; the property and array forms hand the
/// single-element getter to the shared GetObject-style helpers, which use it as the converter for
/// each value.
/// </summary>
public static class SelmelixEvAvailabilityForecastResultNotificationMessageJsonSerializer
{
    /// <summary>
    /// The whole-element form calls the internal JSON constructor directly, so it is the public way
    /// in to JSON parsing for this type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixEvAvailabilityForecastResultNotificationMessage GetSelmelixEvAvailabilityForecastResultNotificationMessage(this System.Text.Json.JsonElement element) => new SelmelixEvAvailabilityForecastResultNotificationMessage(element);

    /// <summary>
    /// Reads the named property of the element and converts it with the whole-element getter.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixEvAvailabilityForecastResultNotificationMessage GetSelmelixEvAvailabilityForecastResultNotificationMessage(this System.Text.Json.JsonElement element, string propertyName) => element.GetObject(propertyName, GetSelmelixEvAvailabilityForecastResultNotificationMessage);

    /// <summary>
    /// Unlike the Get form, this form has a nullable result type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixEvAvailabilityForecastResultNotificationMessage? TryGetSelmelixEvAvailabilityForecastResultNotificationMessage(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetSelmelixEvAvailabilityForecastResultNotificationMessage);

    /// <summary>
    /// Converts the element itself as an array, turning each item into a message with the
    /// whole-element getter.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixEvAvailabilityForecastResultNotificationMessage> GetSelmelixEvAvailabilityForecastResultNotificationMessageArray(this System.Text.Json.JsonElement element) => element.GetObjectArray(GetSelmelixEvAvailabilityForecastResultNotificationMessage);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixEvAvailabilityForecastResultNotificationMessage> GetSelmelixEvAvailabilityForecastResultNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetSelmelixEvAvailabilityForecastResultNotificationMessage);

    /// <summary>
    /// Array counterpart of the Try form, with a nullable list as its result type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixEvAvailabilityForecastResultNotificationMessage>? TryGetSelmelixEvAvailabilityForecastResultNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetSelmelixEvAvailabilityForecastResultNotificationMessage);
}

/// <summary>
/// Extension methods that turn XML into this message type; every method replaces a null prefix with
/// "ns" and, when the namespace manager is null, builds one from the element that binds "ns" to the
/// 2030.5 namespace, so the default prefix and the manager always agree.
/// </summary>
public static class SelmelixEvAvailabilityForecastResultNotificationMessageXmlSerializer
{
    /// <summary>
    /// For example, a call with only the element uses the prefix "ns" and the manager from
    /// DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns") before it passes everything to the
    /// internal XML constructor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixEvAvailabilityForecastResultNotificationMessage GetSelmelixEvAvailabilityForecastResultNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) => new SelmelixEvAvailabilityForecastResultNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Works out the prefix and manager defaults once, then passes them to GetObjectFromElement
    /// together with the whole-element method as the converter.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixEvAvailabilityForecastResultNotificationMessage GetSelmelixEvAvailabilityForecastResultNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEvAvailabilityForecastResultNotificationMessageFromElement);

    /// <summary>
    /// Same lookup as the Get form, but its result type is nullable.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixEvAvailabilityForecastResultNotificationMessage? TryGetSelmelixEvAvailabilityForecastResultNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEvAvailabilityForecastResultNotificationMessageFromElement);

    /// <summary>
    /// List form of the property lookup, which uses the whole-element method as the per-item
    /// converter.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixEvAvailabilityForecastResultNotificationMessage> GetSelmelixEvAvailabilityForecastResultNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEvAvailabilityForecastResultNotificationMessageFromElement);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixEvAvailabilityForecastResultNotificationMessage>? TryGetSelmelixEvAvailabilityForecastResultNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEvAvailabilityForecastResultNotificationMessageFromElement);
}
