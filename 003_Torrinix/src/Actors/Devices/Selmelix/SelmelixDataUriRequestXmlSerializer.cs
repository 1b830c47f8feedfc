#pragma warning disable CA1062

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Extension methods that read SelmelixDataUriRequest values out of XML. Every overload treats a null
/// prefix as "ns" and a null namespace manager as the element's default one, so callers can pass
/// only the element and a property name.
/// </summary>
public static class SelmelixDataUriRequestXmlSerializer
{
    /// <summary>
    ///     Construct a <see cref="SelmelixDataUriRequest" /> object populated with information from an <see cref="XmlElement" />.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> from which the <see cref="SelmelixDataUriRequest" /> is constructed</param>
    /// <param name="defaultPrefix">
    ///     The prefix by which the SEP 2 XML namespace is referenced in the specified <see cref="XmlElement" />
    ///     object
    /// </param>
    /// <param name="nsmgr">The namespace management object for this <see cref="XmlElement" />.</param>
    /// <returns>
    ///     A new <see cref="SelmelixDataUriRequest" /> object populated with information from the specified
    ///     <see cref="XmlElement" />.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDataUriRequest GetSelmelixDataUriRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The "ns" fallback must match the prefix the default namespace manager binds; if a caller
        // passes its own manager without an "ns" binding, it must also pass the matching prefix or
        // element lookups will not resolve.
        return new SelmelixDataUriRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    /// <summary>
    ///     Retrieve a <see cref="SelmelixDataUriRequest" /> object from an <see cref="XmlElement" />.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" />to search for a child element</param>
    /// <param name="propertyName">
    ///     The name of the child element containing the sub-element within which to search for the
    ///     specified property
    /// </param>
    /// <param name="defaultPrefix">
    ///     The prefix by which the SEP 2 XML namespace is referenced in the specified <see cref="XmlElement" />
    ///     object
    /// </param>
    /// <param name="nsmgr">The namespace management object for this <see cref="XmlElement" />.</param>
    /// <returns>A new <see cref="SelmelixDataUriRequest" /> object populated with data from the specified <see cref="XmlElement" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDataUriRequest GetSelmelixDataUriRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The method group passed here resolves to the two-argument-plus-defaults overload above,
        // so each nested child is parsed with the same prefix and manager as the parent.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDataUriRequestFromElement);
    }

    /// <summary>
    ///     Retrieve a <see cref="SelmelixDataUriRequest" /> object from an <see cref="XmlElement" />.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" />to search for a child element</param>
    /// <param name="propertyName">
    ///     The name of the child element containing the sub-element within which to search for the
    ///     specified property
    /// </param>
    /// <param name="defaultPrefix">
    ///     The prefix by which the SEP 2 XML namespace is referenced in the specified <see cref="XmlElement" />
    ///     object
    /// </param>
    /// <param name="nsmgr">The namespace management object for this <see cref="XmlElement" />.</param>
    /// <returns>
    ///     The first instance of the <see cref="SelmelixDataUriRequest" /> in the specified element, if found; otherwise
    ///     <see langword="null" />.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDataUriRequest? TryGetSelmelixDataUriRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Same lookup as the required form, but a missing child gives null instead of an
        // exception, for optional properties.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDataUriRequestFromElement);
    }

    /// <summary>
    ///     Retrieve a list of <see cref="SelmelixDataUriRequest" /> objects by interrogating an <see cref="XmlElement" />.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" />to search for a child element</param>
    /// <param name="propertyName">
    ///     The name of the child element containing the sub-element within which to search for the
    ///     specified property
    /// </param>
    /// <param name="defaultPrefix">
    ///     The prefix by which the SEP 2 XML namespace is referenced in the specified <see cref="XmlElement" />
    ///     object
    /// </param>
    /// <param name="nsmgr">The namespace management object for this <see cref="XmlElement" />.</param>
    /// <returns>A list of <see cref="SelmelixDataUriRequest" /> objects populated with data from the describes XML SEP data.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDataUriRequest> GetSelmelixDataUriRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Each matching child element becomes one SelmelixDataUriRequest, in document order, through
        // the single-element overload.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDataUriRequestFromElement);
    }

    /// <summary>
    ///     Retrieve an optional list of <see cref="SelmelixDataUriRequest" /> objects by interrogating an <see cref="XmlElement" />.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" />to search for a child element</param>
    /// <param name="propertyName">
    ///     The name of the child element containing the sub-element within which to search for the
    ///     specified property
    /// </param>
    /// <param name="defaultPrefix">
    ///     The prefix by which the SEP 2 XML namespace is referenced in the specified <see cref="XmlElement" />
    ///     object
    /// </param>
    /// <param name="nsmgr">The namespace management object for this <see cref="XmlElement" />.</param>
    /// <returns>A list of <see cref="SelmelixDataUriRequest" /> objects populated with data from the describes XML SEP data.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDataUriRequest>? TryGetSelmelixDataUriRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Optional form of the list lookup: a missing child gives null rather than an empty list,
        // so callers can tell absent from empty.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixDataUriRequestFromElement);
    }
}
