using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

using mem = System.Runtime.CompilerServices.MethodImplAttribute;
using opt = System.Runtime.CompilerServices.MethodImplOptions;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
///     Provides extension methods for serializing and deserializing <see cref="SelmelixDataUriRequestMessage" /> message instances to XML elements.
/// </summary>
public static class SelmelixDataUriRequestMessageXmlSerializer
{
    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriRequestMessage" /> message from an XML element.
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
    /// <returns>A new <see cref="RequestMessage" /> instance deserialized from the provided XML element.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static SelmelixDataUriRequestMessage GetSelmelixDataUriRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriRequestMessage" /> message from an XML element.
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
    /// <returns>A new <see cref="RequestMessage" /> instance deserialized from the provided XML element.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static SelmelixDataUriRequestMessage GetSelmelixDataUriRequestMessageFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDataUriRequestMessageFromElement);

    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriRequestMessage" /> message from an XML element.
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
    /// <returns>A new <see cref="RequestMessage" /> instance deserialized from the provided XML element.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static SelmelixDataUriRequestMessage TryGetSelmelixDataUriRequestMessageFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDataUriRequestMessageFromElement);

    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriRequestMessage" /> message from an XML element.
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
    /// <returns>A new <see cref="RequestMessage" /> instance deserialized from the provided XML element.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static IReadOnlyList<SelmelixDataUriRequestMessage> GetSelmelixDataUriRequestMessageArrayFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement
       .GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetSelmelixDataUriRequestMessageFromElement);

    /// <summary>
    ///     Deserializes a <see cref="SelmelixDataUriRequestMessage" /> message from an XML element.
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
    /// <returns>A new <see cref="RequestMessage" /> instance deserialized from the provided XML element.</returns>
    [mem(opt.AggressiveInlining)]
    // ReSharper disable once MemberHidesStaticFromOuterClass
    public static IReadOnlyList<SelmelixDataUriRequestMessage>
        TryGetSelmelixDataUriRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement
       .TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDataUriRequestMessageFromElement);
}
