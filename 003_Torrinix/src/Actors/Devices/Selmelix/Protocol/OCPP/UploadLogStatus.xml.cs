/*
 * Extension methods on XmlElement read UploadLogStatus values from XML through generic string-enum
 * helpers. The parameterless overload takes no name, prefix or manager and works on the element it
 * is given. The others read a named child element or a named attribute, each as a single value, an
 * optional value or an array. Unlike the record serializers, defaultPrefix and nsmgr have no
 * default values here, and only the prefix is replaced with "ns" when null, so no namespace
 * manager is ever built in this class.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class UploadLogStatusXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UploadLogStatus GetUploadLogStatusFromElement(this XmlElement element) =>
        element.GetStringEnumFromElement<UploadLogStatus>();

    /// <summary>
    /// A null nsmgr reaches the helper as null, whereas ComponentXmlSerializer makes a default
    /// manager in that case.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UploadLogStatus GetUploadLogStatusFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumFromElement<UploadLogStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UploadLogStatus? TryGetUploadLogStatusFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumFromElement<UploadLogStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UploadLogStatus> GetUploadLogStatusArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumArrayFromElement<UploadLogStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UploadLogStatus> TryGetUploadLogStatusArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumArrayFromElement<UploadLogStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// The attribute variants apply the same "ns" fallback for the prefix as the element variants
    /// and differ only in the helper they call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UploadLogStatus GetUploadLogStatusFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumFromAttribute<UploadLogStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// The nullable return lets the Try attribute helper report no value instead of an
    /// UploadLogStatus.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UploadLogStatus? TryGetUploadLogStatusFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumFromAttribute<UploadLogStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UploadLogStatus> GetUploadLogStatusArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.GetStringEnumArrayFromAttribute<UploadLogStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UploadLogStatus> TryGetUploadLogStatusArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        element.TryGetStringEnumArrayFromAttribute<UploadLogStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
