/*
 * Readers that build SelmelixEvAvailabilityForecastResultRequestMessage from JSON or XML. The
 * single-object readers call the message's own constructors. Every property, try and array reader
 * passes that single reader as a method group to a generic helper (GetObject, TryGetObject,
 * GetObjectArray and their XML forms), so each object in a list goes through the same constructor.
 * The XML readers resolve their optional arguments before delegating, so the helpers always
 * receive a prefix and a namespace manager. The classes hold no state.
 */
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Extension readers that build this request from JSON. Each one delegates to the JsonElement
/// constructor, which needs a "request" property inside the element.
/// </summary>
public static class SelmelixEvAvailabilityForecastResultRequestMessageJsonSerializer
{
    /// <summary>
    /// Constructs directly from the element; this is the builder the other JSON readers hand to
    /// their helpers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixEvAvailabilityForecastResultRequestMessage GetSelmelixEvAvailabilityForecastResultRequestMessage(this System.Text.Json.JsonElement element) => new SelmelixEvAvailabilityForecastResultRequestMessage(element);

    /// <summary>
    /// GetObject receives the property name plus the reader above, so finding the property is left
    /// to the helper while construction stays with the constructor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixEvAvailabilityForecastResultRequestMessage GetSelmelixEvAvailabilityForecastResultRequestMessage(this System.Text.Json.JsonElement element, string propertyName) => element.GetObject(propertyName, GetSelmelixEvAvailabilityForecastResultRequestMessage);

    /// <summary>
    /// Delegates the same way through TryGetObject; the nullable result type means callers must
    /// handle null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixEvAvailabilityForecastResultRequestMessage? TryGetSelmelixEvAvailabilityForecastResultRequestMessage(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetSelmelixEvAvailabilityForecastResultRequestMessage);

    /// <summary>
    /// GetObjectArray gets the element and the reader, so every object it produces comes from the
    /// same constructor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixEvAvailabilityForecastResultRequestMessage> GetSelmelixEvAvailabilityForecastResultRequestMessageArray(this System.Text.Json.JsonElement element) => element.GetObjectArray(GetSelmelixEvAvailabilityForecastResultRequestMessage);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixEvAvailabilityForecastResultRequestMessage> GetSelmelixEvAvailabilityForecastResultRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetSelmelixEvAvailabilityForecastResultRequestMessage);

    /// <summary>
    /// Nullable list: callers must check for null before iterating.
    /// </summary>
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

    /// <summary>
    /// Because of nsmgr ??, DefaultNamespaceManager runs on every call that supplies no manager,
    /// and its result, never null here, is what GetObjectFromElement receives.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixEvAvailabilityForecastResultRequestMessage GetSelmelixEvAvailabilityForecastResultRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEvAvailabilityForecastResultRequestMessageFromElement);

    /// <summary>
    /// The default manager is always requested for the prefix "ns", whatever defaultPrefix holds.
    /// For example, defaultPrefix "x" with a null nsmgr still asks DefaultNamespaceManager for
    /// ("ns", "urn:ieee:std:2030.5:ns").
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixEvAvailabilityForecastResultRequestMessage? TryGetSelmelixEvAvailabilityForecastResultRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEvAvailabilityForecastResultRequestMessageFromElement);

    /// <summary>
    /// The defaults are resolved once here, and that prefix and manager then go to
    /// GetObjectArrayFromElement together with the single-object reader.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixEvAvailabilityForecastResultRequestMessage> GetSelmelixEvAvailabilityForecastResultRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEvAvailabilityForecastResultRequestMessageFromElement);

    /// <summary>
    /// Returns a nullable list, with the same per-argument defaulting as the other XML readers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixEvAvailabilityForecastResultRequestMessage>? TryGetSelmelixEvAvailabilityForecastResultRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEvAvailabilityForecastResultRequestMessageFromElement);
}
