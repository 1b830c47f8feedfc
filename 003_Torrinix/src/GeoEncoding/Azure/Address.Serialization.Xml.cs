using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.GeoEncoding.Azure;

/// <summary>
///     Methods to serialize to and from XML.
/// </summary>
public static class AddressXmlSerializer
{
    /// <summary>
    ///     Gets the object from an XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="defaultPrefix">The default (configured) prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>
    ///     The <see cref="Address"/> object.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Address GetAddressFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default
    ) { // ReSharper disable once ArgumentsStyleLiteral
        // When no prefix or namespace manager is supplied, the object is read with the prefix "ns"
        // mapped to the IEEE 2030.5 namespace, so a bare call still resolves child elements of an
        // element in that namespace. A caller passing its own manager must map that prefix, or
        // whatever prefix it supplies, to the same namespace, or lookups find nothing.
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
    ///     The <see cref="Address"/> object.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Address GetAddressFromElement(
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
        GetAddressFromElement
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
    ///     The <see cref="Address"/> object.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Address TryGetAddressFromElement(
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
        GetAddressFromElement
    );

    /// <summary>
    ///     Gets all the child elements with the specified name.
    /// </summary>
    /// <param name="xmlElement">The containing element.</param>
    /// <param name="propertyName">The name of the child elements.</param>
    /// <param name="defaultPrefix">The default (configured) prefix.</param>
    /// <param name="nsmgr">The prefix-to-namespace map.</param>
    /// <returns>
    ///     An <see cref="IReadOnlyList&lt;Address&gt;"/> of the child elements.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Address> GetAddressArrayFromElement(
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
        GetAddressFromElement
    );

    /// <summary>
    ///     Tries to get all the child elements with the specified name.
    /// </summary>
    /// <param name="xmlElement">The containing element.</param>
    /// <param name="propertyName">The name of the child elements.</param>
    /// <param name="defaultPrefix">The default (configured) prefix.</param>
    /// <param name="nsmgr">The prefix-to-namespace map.</param>
    /// <returns>
    ///     An <see cref="IReadOnlyList&lt;Address&gt;"/> of the child elements.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Address> TryGetAddressArrayFromElement(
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
        GetAddressFromElement
    );
}
