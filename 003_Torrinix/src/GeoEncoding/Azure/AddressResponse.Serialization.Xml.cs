using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.GeoEncoding.Azure;

/// <summary>
///     Methods to serialize to and from XML.
/// </summary>
public static class AddressResponseXmlSerializer
{
    /// <summary>
    ///     Gets the object from an XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="defaultPrefix">The default (configured) prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>
    ///     The <see cref="AddressResponse"/> object.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddressResponse GetAddressResponseFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default
    ) { // ReSharper disable once ArgumentsStyleLiteral
        // Both defaults fall back together, so a caller may override the prefix alone, the manager
        // alone, or both. The fallback prefix "ns" and the fallback namespace
        // "urn:ieee:std:2030.5:ns" match the namespace this type writes in ToXmlAsync, which lets
        // output from this type be read back by a bare call.
        return new(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(
                "ns",
                "urn:ieee:std:2030.5:ns"
            )
        );
    }

    /// <summary>
    ///     Gets the object from an element that is a direct child of this element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The name of the child XML element.</param>
    /// <param name="defaultPrefix">The default (configured) prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>
    ///     The <see cref="AddressResponse"/> object.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddressResponse GetAddressResponseFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default
    ) => xmlElement.GetObjectFromElement(
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager(
            "ns",
            "urn:ieee:std:2030.5:ns"
        ),
        GetAddressResponseFromElement
    );

    /// <summary>
    ///     Tries to get the object from an element that is a direct child of this
    ///     element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The name of the child XML element.</param>
    /// <param name="defaultPrefix">The default (configured) prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>
    ///     The <see cref="AddressResponse"/> object.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddressResponse TryGetAddressResponseFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default
    ) => xmlElement.TryGetObjectFromElement(
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager(
            "ns",
            "urn:ieee:std:2030.5:ns"
        ),
        GetAddressResponseFromElement
    );

    /// <summary>
    ///     Gets all the child elements with the specified name.
    /// </summary>
    /// <param name="xmlElement">The containing element.</param>
    /// <param name="propertyName">The name of the child elements.</param>
    /// <param name="defaultPrefix">The default (configured) prefix.</param>
    /// <param name="nsmgr">The prefix-to-namespace map.</param>
    /// <returns>
    ///     An <see cref="IReadOnlyList&lt;AddressResponse&gt;"/> of the child elements.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddressResponse> GetAddressResponseArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default
    ) => xmlElement.GetObjectArrayFromElement(
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager(
            "ns",
            "urn:ieee:std:2030.5:ns"
        ),
        GetAddressResponseFromElement
    );

    /// <summary>
    ///     Tries to get all the child elements with the specified name.
    /// </summary>
    /// <param name="xmlElement">The containing element.</param>
    /// <param name="propertyName">The name of the child elements.</param>
    /// <param name="defaultPrefix">The default (configured) prefix.</param>
    /// <param name="nsmgr">The prefix-to-namespace map.</param>
    /// <returns>
    ///     An <see cref="IReadOnlyList&lt;AddressResponse&gt;"/> of the child elements.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddressResponse> TryGetAddressResponseArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default
    ) => xmlElement.TryGetObjectArrayFromElement(
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager(
            "ns",
            "urn:ieee:std:2030.5:ns"
        ),
        GetAddressResponseFromElement
    );
}
