/*
 * Defines the request record for application synchronization together with extension readers that
 * rebuild it from JSON and XML. A request is created from a correlation message, an actor id and
 * an optional source. It can also be restored through the internal JsonElement and XmlElement
 * constructors, which are reached only through the reader classes below. ToNotification turns a
 * request and a response into an ApplicationSynchronizationNotificationMessage whose RequestType
 * matches this Type. Single-element readers call the constructors directly. Property and array
 * readers hand the single-element reader to generic Get and TryGet helpers as the factory for each
 * item. The XML readers fill in the "ns" prefix and a namespace manager built for the fixed
 * namespace URI when the caller passes none.
 */
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using JetBrains.Annotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using static System.Xml.XmlSerializationExtensions;

namespace Torrinix.Principals.ServicePrincipals.Requests;

/// <summary>
/// A.k.a., ApplicationSynchronizationRequestMessage.
/// </summary>
[XmlType(TypeName = nameof(ApplicationSynchronizationRequestMessage), Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ApplicationSynchronizationRequestMessage : RequestMessage, IApplicationSynchronizationRequestMessage
{
    /// <summary>
    /// This pins the equality contract to this type, so records of other RequestMessage types never
    /// compare equal to this one.
    /// </summary>
    protected override System.Type EqualityContract => typeof(ApplicationSynchronizationRequestMessage);
    /// <summary>
    /// All three arguments go straight to the base, and source stays null unless the caller
    /// supplies one.
    /// </summary>
    public ApplicationSynchronizationRequestMessage(
        IMessage correlation,
        System.Guid actorId,
        RequestSource? source = null) : base(correlation, actorId, source)
    {
    }

    /// <summary>
    /// This is reached through GetApplicationSynchronizationRequestMessage(JsonElement), which is a
    /// direct call to it.
    /// </summary>
    internal ApplicationSynchronizationRequestMessage(System.Text.Json.JsonElement json) : base(json)
    {
    }

    internal ApplicationSynchronizationRequestMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // The order is start element, then attributes, then child elements, then end element.
        // XmlWriter only accepts attributes before any child content, so swapping the two middle
        // calls would fail.
        await writer.WriteStartElementAsync(null, nameof(ApplicationSynchronizationRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false); // Explicitly specify the namespace URI
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The route string is serialized as "_t" and equals RequestType on the notification that
    /// ToNotification builds from this request. UsedImplicitly tells JetBrains analyzers that the
    /// member is used even though no direct reference is seen.
    /// </summary>
    [XmlElement("_t"), JsonPropertyName("_t"), UsedImplicitly]
    public override string Type => "Principals/ServicePrincipals/Requests/ApplicationSynchronization";

    /// <inheritdoc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response, System.Guid targetActorId)
        => new ApplicationSynchronizationNotificationMessage(this, response, targetActorId);

    /// <summary>
    /// This produces "ApplicationSynchronizationRequestMessage { ... }" and adds a space before the
    /// closing brace only when PrintMembers reports that it wrote members.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(ApplicationSynchronizationRequestMessage));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    /// <summary>
    /// Both the hash code and Equals defer to the base, which keeps equal instances producing equal
    /// hashes.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// The reference check returns true at once for the same instance; every other case, including
    /// null, is decided by base.Equals.
    /// </summary>
    public bool Equals(ApplicationSynchronizationRequestMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);
}

/// <summary>
/// Every overload builds items through the same static lambda, which cannot capture state. That
/// lambda calls the element-only reader, so each parsed item ends up in the internal JsonElement
/// constructor.
/// </summary>
public static class ApplicationSynchronizationRequestMessageJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ApplicationSynchronizationRequestMessage GetApplicationSynchronizationRequestMessage(
        this System.Text.Json.JsonElement element)
        => new(element);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ApplicationSynchronizationRequestMessage GetApplicationSynchronizationRequestMessage(
        this System.Text.Json.JsonElement element, string propertyName)
        => element.GetObject(propertyName, static e => e.GetApplicationSynchronizationRequestMessage());

    /// <summary>
    /// This uses TryGetObject instead of GetObject. What it returns when the property is missing
    /// depends entirely on that helper.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ApplicationSynchronizationRequestMessage TryGetApplicationSynchronizationRequestMessage(
        this System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, static e => e.GetApplicationSynchronizationRequestMessage());

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<ApplicationSynchronizationRequestMessage> GetApplicationSynchronizationRequestMessageArray(
        this System.Text.Json.JsonElement element)
        => element.GetObjectArray(static e => e.GetApplicationSynchronizationRequestMessage());

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<ApplicationSynchronizationRequestMessage> GetApplicationSynchronizationRequestMessageArray(
        this System.Text.Json.JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static e => e.GetApplicationSynchronizationRequestMessage());

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<ApplicationSynchronizationRequestMessage> TryGetApplicationSynchronizationRequestMessageArray(
        this System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, static e => e.GetApplicationSynchronizationRequestMessage());
}

public static class ApplicationSynchronizationRequestMessageXmlSerializer
{
    /// <summary>
    /// defaultPrefix and nsmgr fall back independently. A null prefix becomes "ns", and a null
    /// manager is built from "ns" and the namespace URI even when the caller passed a different
    /// prefix.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ApplicationSynchronizationRequestMessage GetApplicationSynchronizationRequestMessageFromElement(
        this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The element-only reader above is passed as a method group to build each found element. The
    /// same prefix and manager defaults are applied before the helper sees them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ApplicationSynchronizationRequestMessage GetApplicationSynchronizationRequestMessageFromElement(
        this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetApplicationSynchronizationRequestMessageFromElement);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ApplicationSynchronizationRequestMessage TryGetApplicationSynchronizationRequestMessageFromElement(
        this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetApplicationSynchronizationRequestMessageFromElement);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<ApplicationSynchronizationRequestMessage> GetApplicationSynchronizationRequestMessageArrayFromElement(
        this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetApplicationSynchronizationRequestMessageFromElement);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<ApplicationSynchronizationRequestMessage> TryGetApplicationSynchronizationRequestMessageArrayFromElement(
        this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetApplicationSynchronizationRequestMessageFromElement);
}
