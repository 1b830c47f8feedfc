/*
 * Defines the notification that reports a utility contract request together with its response to a
 * target actor, plus extension helpers that read it from JSON and XML. The record adds no fields.
 * Construction, serialization, equality and printing all pass through to NotificationMessage, and
 * only the XML element name and the request type tag are its own. The two static classes wrap the
 * internal JSON and XML constructors so that callers can read one notification or a list of them,
 * either directly from an element or from a named child.
 */
namespace Torrinix.Actors.Sites.Requests;

using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddUtilityContractNotificationMessage")]
public sealed record AddUtilityContractNotificationMessage : NotificationMessage, IEquatable<AddUtilityContractNotificationMessage>
{
    protected override Type EqualityContract
        => typeof(AddUtilityContractNotificationMessage);

    /// <summary>
    /// The notification is built from the request it reports, the response to that request, and the
    /// actor id it is sent to.
    /// </summary>
    public AddUtilityContractNotificationMessage(IAddUtilityContractRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, response, targetActorId)
    {
    } // AddUtilityContractNotificationMessage

    internal AddUtilityContractNotificationMessage(JsonElement json)
        : base(json)
    {
    } // AddUtilityContractNotificationMessage

    internal AddUtilityContractNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    } // AddUtilityContractNotificationMessage

    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    /// <summary>
    /// The element name is fixed here, while the base writes its attributes and then its child
    /// elements in that order, as XmlWriter requires.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "AddUtilityContractNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    } // ToXmlAsync

    /// <summary>
    /// "_rt" tags which request kind this notification reports, so it can be read back without
    /// inspecting the request itself.
    /// </summary>
    [JsonPropertyName("_rt"), XmlElement("_rt")]
    public override string? RequestType
        => "Actors/Sites/Requests/AddUtilityContract";

    public override string ToString()
    {
        StringBuilder stringBuilder = new();

        stringBuilder.Append(nameof(AddUtilityContractNotificationMessage));
        stringBuilder.Append(" { ");

        // A space is added before the closing brace only when PrintMembers reports that it wrote
        // members.
        if (PrintMembers(stringBuilder))
            stringBuilder.Append(' ');

        stringBuilder.Append('}');

        return stringBuilder.ToString();
    } // ToString

    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    public override int GetHashCode()
        => base.GetHashCode();

    public bool Equals(AddUtilityContractNotificationMessage? other)
        => ((object)this == other)
        || base.Equals(other);

    private AddUtilityContractNotificationMessage(AddUtilityContractNotificationMessage original)
        : base(original)
    {
    } // AddUtilityContractNotificationMessage
} // AddUtilityContractNotificationMessage

/// <summary>
/// Every helper passes a static lambda to a generic reader. A static lambda cannot capture state,
/// so the same delegate is reused on each call, and each named-property overload ends up calling
/// the single-element overload on the child element.
/// </summary>
public static class AddUtilityContractNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractNotificationMessage GetAddUtilityContractNotificationMessage(this JsonElement element)
        => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractNotificationMessage GetAddUtilityContractNotificationMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, static element => element.GetAddUtilityContractNotificationMessage());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractNotificationMessage TryGetAddUtilityContractNotificationMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, static element => element.GetAddUtilityContractNotificationMessage());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUtilityContractNotificationMessage> GetAddUtilityContractNotificationMessageArray(this JsonElement element)
        => element.GetObjectArray(static element => element.GetAddUtilityContractNotificationMessage());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUtilityContractNotificationMessage> GetAddUtilityContractNotificationMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static element => element.GetAddUtilityContractNotificationMessage());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUtilityContractNotificationMessage> TryGetAddUtilityContractNotificationMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, static element => element.GetAddUtilityContractNotificationMessage());
} // AddUtilityContractNotificationMessageJsonSerializer

/// <summary>
/// For each helper, a null prefix becomes "ns" and a null manager is built with
/// DefaultNamespaceManager from the element, using prefix "ns" and the 2030.5 namespace. A caller
/// that passes neither gets a prefix and manager that agree with each other.
/// </summary>
public static class AddUtilityContractNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractNotificationMessage GetAddUtilityContractNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The lambda receives the prefix and manager that have already been resolved and passes them
    /// on, so nested elements are read with the same bindings and the defaults are not rebuilt for
    /// each child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractNotificationMessage GetAddUtilityContractNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                                                static (element, defaultPrefix, nsmgr) => element.GetAddUtilityContractNotificationMessageFromElement(defaultPrefix, nsmgr));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractNotificationMessage TryGetAddUtilityContractNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                                                static (element, defaultPrefix, nsmgr) => element.GetAddUtilityContractNotificationMessageFromElement(defaultPrefix, nsmgr));

    /// <summary>
    /// Each element of the named list is parsed with the same shared prefix and namespace manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUtilityContractNotificationMessage> GetAddUtilityContractNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                                                static (element, defaultPrefix, nsmgr) => element.GetAddUtilityContractNotificationMessageFromElement(defaultPrefix, nsmgr));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUtilityContractNotificationMessage> TryGetAddUtilityContractNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                                                static (element, defaultPrefix, nsmgr) => element.GetAddUtilityContractNotificationMessageFromElement(defaultPrefix, nsmgr));
} // AddUtilityContractNotificationMessageXmlSerializer
