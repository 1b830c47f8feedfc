/*
 * Extension methods that read ConnectNotificationMessage values out of JSON and XML trees. The
 * single-element readers call the internal constructors directly. Every other method hands one of
 * those readers as a delegate to a generic helper from the Torrinix JSON or XML extensions, which
 * finds the named property or array and applies the reader to each match. The Get and Try variants
 * differ only in which helper they call, so any difference for missing data lies in those helpers.
 */
using System.Runtime.CompilerServices;

namespace Torrinix.Graph.Requests;

using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Graph.Requests;
using Torrinix.Logging;
using Torrinix.Messaging;
using Torrinix.Text.Json;


/// <summary>
/// JSON readers; each named-property or array form reuses
/// GetConnectNotificationMessage(JsonElement) as its per-item reader.
/// </summary>
public static class ConnectNotificationMessageJsonSerializer
{
    /// <summary>
    /// The nullable return type fits the delegate shape the helpers expect, but the new expression
    /// itself always yields an instance or throws from the constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConnectNotificationMessage? GetConnectNotificationMessage(this JsonElement element) => new(element);
    /// <summary>
    /// The method group passed here is the single-element overload above, so every object found
    /// under propertyName goes through the same JsonElement constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConnectNotificationMessage? GetConnectNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetConnectNotificationMessage);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConnectNotificationMessage? TryGetConnectNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetConnectNotificationMessage);
    /// <summary>
    /// This overload reads the element itself as the array rather than looking up a property on it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConnectNotificationMessage>? GetConnectNotificationMessageArray(this JsonElement element) => element.GetObjectArray(GetConnectNotificationMessage);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConnectNotificationMessage>? GetConnectNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetConnectNotificationMessage);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConnectNotificationMessage>? TryGetConnectNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetConnectNotificationMessage);
}


/// <summary>
/// XML readers; every method substitutes "ns" for a null defaultPrefix and
/// xmlElement.DefaultNamespaceManager() for a null nsmgr before any parsing.
/// </summary>
public static class ConnectNotificationMessageXmlSerializer
{
    /// <summary>
    /// A call with only the element becomes new(xmlElement, "ns",
    /// xmlElement.DefaultNamespaceManager()).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConnectNotificationMessage GetConnectNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    /// <summary>
    /// The defaults are resolved once here on the outer element and passed to GetObjectFromElement,
    /// which applies the element reader to the child named propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConnectNotificationMessage GetConnectNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetConnectNotificationMessageFromElement);
    /// <summary>
    /// Same defaults as above, routed through TryGetObjectFromElement instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConnectNotificationMessage?TryGetConnectNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetConnectNotificationMessageFromElement);
    /// <summary>
    /// Reads a repeated child property into a list, using the element reader for each item.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConnectNotificationMessage>? GetConnectNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetConnectNotificationMessageFromElement);
    /// <summary>
    /// Array form routed through the Try helper, with the same prefix and namespace-manager
    /// defaults.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConnectNotificationMessage>? TryGetConnectNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetConnectNotificationMessageFromElement);
 
}
