#pragma warning disable CA1062

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// XML extension methods for BlobLocationResponse. A null prefix falls back to "ns", and a null
/// manager falls back to the element's default, in every overload.
/// </summary>
public static class BlobLocationResponseXmlSerializer
{
    /// <summary>
    ///     Construct a <see cref="BlobLocationResponse" /> object populated with information from an <see cref="XmlElement" />.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> from which the <see cref="BlobLocationResponse" /> is constructed</param>
    /// <param name="defaultPrefix">
    ///     The prefix by which the SEP 2 XML namespace is referenced in the specified <see cref="XmlElement" />
    ///     object
    /// </param>
    /// <param name="nsmgr">The namespace management object for this <see cref="XmlElement" />.</param>
    /// <returns>
    ///     A new <see cref="BlobLocationResponse" /> object populated with information from the specified
    ///     <see cref="XmlElement" />.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BlobLocationResponse GetBlobLocationResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The "ns" fallback only works with a manager that binds that prefix to the 2030.5
        // namespace; a custom manager needs a matching prefix passed alongside it.
        return new BlobLocationResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    /// <summary>
    ///     Retrieve a <see cref="BlobLocationResponse" /> object from an <see cref="XmlElement" />.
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
    /// <returns>A new <see cref="BlobLocationResponse" /> object populated with data from the specified <see cref="XmlElement" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BlobLocationResponse GetBlobLocationResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The child named by propertyName is located and then parsed by the overload above with
        // the same prefix and manager.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetBlobLocationResponseFromElement);
    }

    /// <summary>
    ///     Retrieve a <see cref="BlobLocationResponse" /> object from an <see cref="XmlElement" />.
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
    ///     The first instance of the <see cref="BlobLocationResponse" /> in the specified element, if found; otherwise
    ///     <see langword="null" />.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BlobLocationResponse? TryGetBlobLocationResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // A missing child yields null instead of an exception, for optional response properties.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetBlobLocationResponseFromElement);
    }

    /// <summary>
    ///     Retrieve a list of <see cref="BlobLocationResponse" /> objects by interrogating an <see cref="XmlElement" />.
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
    /// <returns>A list of <see cref="BlobLocationResponse" /> objects populated with data from the describes XML SEP data.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BlobLocationResponse> GetBlobLocationResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Every matching child is parsed in document order into the returned list.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetBlobLocationResponseFromElement);
    }

    /// <summary>
    ///     Retrieve an optional list of <see cref="BlobLocationResponse" /> objects by interrogating an <see cref="XmlElement" />.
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
    /// <returns>A list of <see cref="BlobLocationResponse" /> objects populated with data from the describes XML SEP data.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BlobLocationResponse>? TryGetBlobLocationResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Optional list form: absence gives null rather than an empty list, so callers can tell
        // absent from empty.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetBlobLocationResponseFromElement);
    }
}
