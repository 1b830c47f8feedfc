/*
 * Extension methods that parse SelmelixResetNotificationMessage from an XmlElement, shaped like
 * the clean-data request reader. The single-element overload calls the type's XML constructor
 * after setting a null prefix to "ns" and a null namespace manager to one from
 * DefaultNamespaceManager mapping "ns" to "urn:ieee:std:2030.5:ns". The property-name overloads
 * resolve the same defaults and pass a lambda that re-enters that overload for the located
 * element. The array overloads default only the prefix.
 */
using System.Runtime.CompilerServices;
using System.Xml;

using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

public static class SelmelixResetNotificationMessageXmlSerializer
{
    /// <summary>
    /// Because ??= assigns to the parameters themselves, the constructor always receives a non-null
    /// prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixResetNotificationMessage GetSelmelixResetNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            new SelmelixResetNotificationMessage(xmlElement, defaultPrefix ??= "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Defaults are resolved before GetObjectFromElement runs rather than being left to the
    /// lambda's target.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixResetNotificationMessage GetSelmelixResetNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)  =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (elem, prefix, mgr) => elem.GetSelmelixResetNotificationMessageFromElement(prefix, mgr));

    /// <summary>
    /// Same lookup as the Get overload above, but through TryGetObjectFromElement and with a
    /// nullable return type.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixResetNotificationMessage? TryGetSelmelixResetNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (elem, prefix, mgr) => elem.GetSelmelixResetNotificationMessageFromElement(prefix, mgr));

    /// <summary>
    /// Defaults only the prefix. A null manager handed on to the lambda is filled in by the
    /// single-element overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixResetNotificationMessage> GetSelmelixResetNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr,(elem, prefix, mgr) => elem.GetSelmelixResetNotificationMessageFromElement(prefix, mgr));

    /// <summary>
    /// Like the other array overload, it defaults only the prefix; nsmgr reaches
    /// TryGetObjectArrayFromElement unchanged, possibly null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixResetNotificationMessage>? TryGetSelmelixResetNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr, (elem, prefix, mgr) => elem.GetSelmelixResetNotificationMessageFromElement(prefix, mgr));
};
