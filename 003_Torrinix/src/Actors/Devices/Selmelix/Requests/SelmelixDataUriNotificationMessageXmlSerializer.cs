using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

using mem = System.Runtime.CompilerServices.MethodImplAttribute;
using opt = System.Runtime.CompilerServices.MethodImplOptions;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Extension methods that read SelmelixDataUriNotificationMessage instances from XML elements. Each
/// overload turns a null prefix into "ns" and a null namespace manager into the element's default
/// manager before any parsing, so callers may leave both out. The overloads that take a property
/// name route through the shared GetObject, TryGetObject and array helpers, and always pass the
/// single-element reader as the item parser, which keeps every path on the same internal
/// constructor. The Try variants hand the missing-property case to the TryGet helpers instead of
/// the Get helpers; what each helper returns when the property is absent or empty is decided there,
/// not in this class. The array variants return a read-only list with one message per matching
/// element, in the order the helper yields them.
/// </summary>
public static class SelmelixDataUriNotificationMessageXmlSerializer
{
    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriNotificationMessage" /> message from an XML element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> containing the serialized message.</param>
    /// <param name="defaultPrefix">
    ///     An optional default prefix to use for namespaces. If not specified, defaults to
    ///     "ns".
    /// </param>
    /// <param name="nsmgr">
    ///     An optional XML namespace manager to resolve namespaces. If not specified, a default manager
    ///     is created.
    /// </param>
    /// <returns>A new <see cref="NotificationMessage" /> instance deserialized from the provided XML element.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static SelmelixDataUriNotificationMessage GetSelmelixDataUriNotificationMessageFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriNotificationMessage" /> message from an XML element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> containing the serialized message.</param>
    /// <param name="defaultPrefix">
    ///     An optional default prefix to use for namespaces. If not specified, defaults to
    ///     "ns".
    /// </param>
    /// <param name="nsmgr">
    ///     An optional XML namespace manager to resolve namespaces. If not specified, a default manager
    ///     is created.
    /// </param>
    /// <returns>A new <see cref="NotificationMessage" /> instance deserialized from the provided XML element.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static SelmelixDataUriNotificationMessage GetSelmelixDataUriNotificationMessageFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDataUriNotificationMessageFromElement);

    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriNotificationMessage" /> message from an XML element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> containing the serialized message.</param>
    /// <param name="defaultPrefix">
    ///     An optional default prefix to use for namespaces. If not specified, defaults to
    ///     "ns".
    /// </param>
    /// <param name="nsmgr">
    ///     An optional XML namespace manager to resolve namespaces. If not specified, a default manager
    ///     is created.
    /// </param>
    /// <returns>A new <see cref="NotificationMessage" /> instance deserialized from the provided XML element.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static SelmelixDataUriNotificationMessage TryGetSelmelixDataUriNotificationMessageFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement
       .TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetSelmelixDataUriNotificationMessageFromElement);

    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriNotificationMessage" /> message from an XML element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> containing the serialized message.</param>
    /// <param name="defaultPrefix">
    ///     An optional default prefix to use for namespaces. If not specified, defaults to
    ///     "ns".
    /// </param>
    /// <param name="nsmgr">
    ///     An optional XML namespace manager to resolve namespaces. If not specified, a default manager
    ///     is created.
    /// </param>
    /// <returns>A new <see cref="NotificationMessage" /> instance deserialized from the provided XML element.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static IReadOnlyList<SelmelixDataUriNotificationMessage> GetSelmelixDataUriNotificationMessageArrayFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement
       .GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetSelmelixDataUriNotificationMessageFromElement);

    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriNotificationMessage" /> message from an XML element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> containing the serialized message.</param>
    /// <param name="defaultPrefix">
    ///     An optional default prefix to use for namespaces. If not specified, defaults to
    ///     "ns".
    /// </param>
    /// <param name="nsmgr">
    ///     An optional XML namespace manager to resolve namespaces. If not specified, a default manager
    ///     is created.
    /// </param>
    /// <returns>A new <see cref="NotificationMessage" /> instance deserialized from the provided XML element.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static IReadOnlyList<SelmelixDataUriNotificationMessage>
        TryGetSelmelixDataUriNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement
       .TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDataUriNotificationMessageFromElement);
}
