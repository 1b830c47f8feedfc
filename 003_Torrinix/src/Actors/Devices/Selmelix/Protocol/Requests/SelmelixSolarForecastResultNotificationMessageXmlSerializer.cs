/*
 * Reads SelmelixSolarForecastResultNotificationMessage values from XmlElement nodes. Every method
 * resolves its defaults first: a null defaultPrefix becomes "ns", and a null namespace manager is
 * replaced by one from DefaultNamespaceManager that maps "ns" to urn:ieee:std:2030.5:ns. The
 * single-element reader hands these to the internal XML constructor. The named and array methods
 * pass that reader as a delegate, together with the resolved prefix and manager, to generic
 * element helpers.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

public static class SelmelixSolarForecastResultNotificationMessageXmlSerializer
{
    /// <summary>
    /// Defaults are resolved here, so the constructor always receives a non-null manager. A manager
    /// supplied by the caller is used as given, and no "ns" binding is added to it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixSolarForecastResultNotificationMessage GetSelmelixSolarForecastResultNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => new SelmelixSolarForecastResultNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Example: with both optional arguments omitted, GetObjectFromElement receives prefix "ns" and
    /// a new manager in which "ns" stands for urn:ieee:std:2030.5:ns. With prefix "p" and the
    /// caller's own manager, both pass through unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixSolarForecastResultNotificationMessage GetSelmelixSolarForecastResultNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSolarForecastResultNotificationMessageFromElement);

    /// <summary>
    /// Uses the same defaults as the Get overload. It differs only in calling
    /// TryGetObjectFromElement and in its nullable result type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixSolarForecastResultNotificationMessage? TryGetSelmelixSolarForecastResultNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSolarForecastResultNotificationMessageFromElement);

    /// <summary>
    /// The array helper receives the single-element reader, so every item is built through the same
    /// internal constructor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixSolarForecastResultNotificationMessage> GetSelmelixSolarForecastResultNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSolarForecastResultNotificationMessageFromElement);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SelmelixSolarForecastResultNotificationMessage> TryGetSelmelixSolarForecastResultNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSolarForecastResultNotificationMessageFromElement);
}
