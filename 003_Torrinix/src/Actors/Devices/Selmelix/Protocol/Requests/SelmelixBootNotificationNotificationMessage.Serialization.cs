/*
 * Extension methods that build SelmelixBootNotificationNotificationMessage values from JSON or
 * XML. Each source can be the element itself, one named property or child, or a list of them. The
 * JSON class passes a static constructor lambda to the GetObject, TryGetObject, GetObjectArray and
 * TryGetObjectArray helpers. The XML class goes through the matching FromElement helpers. It
 * supplies the prefix "ns" and a namespace manager for "urn:ieee:std:2030.5:ns" when the caller
 * leaves them null. Its element-level overload serves as the allocator, so a nested message is
 * built by the same code as a direct call.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

public static class SelmelixBootNotificationNotificationMessageJsonSerializer
{
    

    /// <summary>
    /// Reads the message from the element itself with no property lookup. Use it when the element
    /// is already the message object, such as an item taken from an array.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixBootNotificationNotificationMessage GetSelmelixBootNotificationNotificationMessage(this System.Text.Json.JsonElement element)
    {
        return new SelmelixBootNotificationNotificationMessage(element);
    }

    /// <summary>
    /// Looks up propertyName on element and builds the message from that value. The lambda is
    /// static, so it captures nothing and no closure is allocated per call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixBootNotificationNotificationMessage GetSelmelixBootNotificationNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, static e => new SelmelixBootNotificationNotificationMessage(e));
    }

    /// <summary>
    /// Same lookup as the overload above, but the return type is nullable, so callers must handle a
    /// null result before using the message.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixBootNotificationNotificationMessage? TryGetSelmelixBootNotificationNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, static e => new SelmelixBootNotificationNotificationMessage(e));
    }

    /// <summary>
    /// Treats element itself as the array and passes the constructor lambda to GetObjectArray to
    /// make the list.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixBootNotificationNotificationMessage> GetSelmelixBootNotificationNotificationMessageArray(this System.Text.Json.JsonElement element)
    {
        return element.GetObjectArray(static e => new SelmelixBootNotificationNotificationMessage(e));
    }

    /// <summary>
    /// Looks up propertyName first, so element here is the parent object rather than the array.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixBootNotificationNotificationMessage> GetSelmelixBootNotificationNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static e => new SelmelixBootNotificationNotificationMessage(e));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixBootNotificationNotificationMessage>? TryGetSelmelixBootNotificationNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, static e => new SelmelixBootNotificationNotificationMessage(e));
    }

}

public static class SelmelixBootNotificationNotificationMessageXmlSerializer
{

    /// <summary>
    /// Builds the message from xmlElement itself. A null defaultPrefix becomes "ns". A null nsmgr
    /// is replaced by a manager that DefaultNamespaceManager makes from xmlElement with "ns" and
    /// the namespace URI. The two defaults are resolved separately, so passing only one still gets
    /// the other default.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixBootNotificationNotificationMessage GetSelmelixBootNotificationNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return new Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixBootNotificationNotificationMessage(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Finds the child named propertyName and hands it to the element-level overload above, which
    /// is passed as the allocator. The prefix and manager defaults are resolved here, before the
    /// helper runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixBootNotificationNotificationMessage GetSelmelixBootNotificationNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: GetSelmelixBootNotificationNotificationMessageFromElement);
    }

    /// <summary>
    /// Nullable form of the child lookup; callers must check for null before using the result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixBootNotificationNotificationMessage? TryGetSelmelixBootNotificationNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: GetSelmelixBootNotificationNotificationMessageFromElement);
    }

    /// <summary>
    /// List read from the child named propertyName, with each item built by the same element-level
    /// allocator as a single read.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixBootNotificationNotificationMessage> GetSelmelixBootNotificationNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: GetSelmelixBootNotificationNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.Requests.SelmelixBootNotificationNotificationMessage>? TryGetSelmelixBootNotificationNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), allocator: GetSelmelixBootNotificationNotificationMessageFromElement);
    }

}
