/*
 * A notification record for a Selmelix load-forecast result. It is built from a request, a
 * response and a target actor id, or rebuilt from JSON or from an XML element in the
 * urn:ieee:std:2030.5:ns namespace. It declares no data members of its own, so JSON output, XML
 * content, printing, hashing and equality all pass through to the NotificationMessage base. Only
 * the type identity, the XML root name and the fixed RequestType belong to it. The two static
 * classes that follow expose its internal JSON and XML constructors as extension methods.
 */
using Torrinix.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Maps the type to the 2030.5 namespace for XmlSerializer. ToXmlAsync writes the same name and
/// namespace by hand.
/// </summary>
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixLoadForecastResultNotificationMessage")]
public sealed record SelmelixLoadForecastResultNotificationMessage : global::Torrinix.Messaging.NotificationMessage, global::System.IEquatable<SelmelixLoadForecastResultNotificationMessage>
{
    /// <summary>
    /// Record equality compares EqualityContract. Returning this exact type keeps an instance from
    /// equalling a base NotificationMessage, or another derived record, that holds the same data.
    /// </summary>
    protected override global::System.Type EqualityContract => typeof(SelmelixLoadForecastResultNotificationMessage);

    /// <summary>
    /// Builds a new notification by passing all three values unchanged to the base constructor.
    /// </summary>
    public SelmelixLoadForecastResultNotificationMessage(ISelmelixLoadForecastResultRequestMessage request, global::Torrinix.Messaging.IResponseMessage response, global::System.Guid targetActorId)
        : base(request, response, targetActorId) { }


    /// <summary>
    /// Internal, so JSON reading goes through the serializer extension methods below. All parsing
    /// is left to the base constructor.
    /// </summary>
    internal SelmelixLoadForecastResultNotificationMessage(global::System.Text.Json.JsonElement json)
        : base(json) { }

    /// <summary>
    /// XML counterpart of the JSON constructor. The prefix and namespace manager must resolve to
    /// the 2030.5 namespace; the XML serializer methods supply such defaults when callers omit
    /// them.
    /// </summary>
    internal SelmelixLoadForecastResultNotificationMessage(global::System.Xml.XmlElement xmlElement, string defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr) { }


    /// <inheritdoc />
    public override void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
    {
        // The record adds no properties, so the base writer's output is the whole JSON body.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async global::System.Threading.Tasks.ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
    {
        // Names the root element after this type in the 2030.5 namespace. The prefix is null, so
        // the writer resolves it from the namespaces in scope.
        await writer.WriteStartElementAsync(null, "SelmelixLoadForecastResultNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child element, because XmlWriter rejects
        // attributes once element content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }


    /// <summary>
    /// Type tag named _rt in both JSON and XML. Its value is a constant path string, the same for
    /// every instance of this record.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("_rt")]
    [global::System.Xml.Serialization.XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixLoadForecastResult";

    /// <summary>
    /// Builds the usual record text. For example, it gives
    /// SelmelixLoadForecastResultNotificationMessage { A = 1 } when the base prints one member, and
    /// SelmelixLoadForecastResultNotificationMessage { } when PrintMembers reports that nothing was
    /// written.
    /// </summary>
    public override string ToString()
    {
        var sb = new global::System.Text.StringBuilder();
        sb.Append("SelmelixLoadForecastResultNotificationMessage");
        sb.Append(" { ");
        if (PrintMembers(sb))
        {
            // Adds the space before the closing brace only when members were printed, so the empty
            // case stays "{ }".
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// Delegates wholly to the base, since this record declares no printable members.
    /// </summary>
    protected override bool PrintMembers(global::System.Text.StringBuilder builder) => base.PrintMembers(builder);

    /// <summary>
    /// Hashes only base state, which keeps it consistent with Equals, because Equals also defers to
    /// the base.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// The reference check short-cuts the comparison. Otherwise base.Equals compares
    /// EqualityContract and the base members, so a null argument gives false.
    /// </summary>
    public bool Equals(SelmelixLoadForecastResultNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor used by record with-expressions. It copies only what the base copy
    /// constructor copies.
    /// </summary>
    private SelmelixLoadForecastResultNotificationMessage(SelmelixLoadForecastResultNotificationMessage original)
        : base(original) { }
}

/// <summary>
/// JSON serialization extension methods for <see cref="SelmelixLoadForecastResultNotificationMessage"/>.
/// </summary>
public static class SelmelixLoadForecastResultNotificationMessageJsonSerializer
{
    /// <summary>
    /// Parses the element itself by calling the internal JSON constructor. The new expression never
    /// yields null, even though the signature allows it.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixLoadForecastResultNotificationMessage? GetSelmelixLoadForecastResultNotificationMessage(this global::System.Text.Json.JsonElement element)
        => new(element);

    /// <summary>
    /// Reads the named property and hands its element to the parser above through GetObject.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixLoadForecastResultNotificationMessage? GetSelmelixLoadForecastResultNotificationMessage(this global::System.Text.Json.JsonElement element, string propertyName)
        => element.GetObject<SelmelixLoadForecastResultNotificationMessage>(propertyName, GetSelmelixLoadForecastResultNotificationMessage);


    /// <summary>
    /// Nullable variant of the property lookup. When it returns null is decided by TryGetObject.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixLoadForecastResultNotificationMessage? TryGetSelmelixLoadForecastResultNotificationMessage(this global::System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetSelmelixLoadForecastResultNotificationMessage);


    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<SelmelixLoadForecastResultNotificationMessage?> GetSelmelixLoadForecastResultNotificationMessageArray(this global::System.Text.Json.JsonElement element)
        => element.GetObjectArray(GetSelmelixLoadForecastResultNotificationMessage);

    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<SelmelixLoadForecastResultNotificationMessage?> GetSelmelixLoadForecastResultNotificationMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetSelmelixLoadForecastResultNotificationMessage);

    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<SelmelixLoadForecastResultNotificationMessage?>? TryGetSelmelixLoadForecastResultNotificationMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetSelmelixLoadForecastResultNotificationMessage);
}

/// <summary>
/// XML serialization extension methods for <see cref="SelmelixLoadForecastResultNotificationMessage"/>.
/// </summary>
public static class SelmelixLoadForecastResultNotificationMessageXmlSerializer
{
    /// <summary>
    /// When the arguments are omitted, the prefix defaults to ns and the namespace manager comes
    /// from DefaultNamespaceManager for ns and urn:ieee:std:2030.5:ns, which matches the XmlType
    /// namespace.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixLoadForecastResultNotificationMessage? GetSelmelixLoadForecastResultNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Finds the named child element and parses it with the element overload above, passing on the
    /// resolved prefix and namespace manager.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixLoadForecastResultNotificationMessage? GetSelmelixLoadForecastResultNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixLoadForecastResultNotificationMessageFromElement);


    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixLoadForecastResultNotificationMessage? TryGetSelmelixLoadForecastResultNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixLoadForecastResultNotificationMessageFromElement);


    /// <summary>
    /// Parses each matching child with the same element parser. The defaults are resolved once per
    /// call, before the list is read.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<SelmelixLoadForecastResultNotificationMessage?> GetSelmelixLoadForecastResultNotificationMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixLoadForecastResultNotificationMessageFromElement);

    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<SelmelixLoadForecastResultNotificationMessage?>? TryGetSelmelixLoadForecastResultNotificationMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixLoadForecastResultNotificationMessageFromElement);
}
