using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Provides methods to perform syncronous deserialization of the <see cref="SelmelixSolarForecastResultRequest"/> type.
/// </summary>
public static class SelmelixSolarForecastResultRequestXmlSerializer
{
    /// <summary>
    /// Gets an instance of the <see cref="SelmelixSolarForecastResultRequest"/> type from the specified <see cref="XmlElement" />.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> to deserialize.</param>
    /// <param name="defaultPrefix">The default prefix to use.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>An instance of an implementation of the <see cref="SelmelixSolarForecastResultRequest"/> type.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixSolarForecastResultRequest GetSelmelixSolarForecastResultRequestFromElement(this XmlElement xmlElement,
                                                                                                string? defaultPrefix = null,
                                                                                                XmlNamespaceManager? nsmgr = null)
    {
        // When no prefix or namespace manager is given, the element is read with prefix "ns" bound
        // to the IEEE 2030.5 namespace. A caller that passes its own manager must bind the same
        // prefix it passes, or child lookups will not resolve.
        return new SelmelixSolarForecastResultRequest(xmlElement, defaultPrefix ?? "ns",
                                                   nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Gets an instance of the <see cref="SelmelixSolarForecastResultRequest"/> type from the specified <see cref="XmlElement" /> for the specified <see cref="XmlElement.Name" />.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> to deserialize.</param>
    /// <param name="propertyName">The name of the element whose value is to be deserialized.</param>
    /// <param name="defaultPrefix">An optional prefix to use for the element in the pattern ([prefix]:[elementName]).</param>
    /// <param name="nsmgr">An optional namespace manager to use to resolve the prefix for the element.</param>
    /// <returns>An implementation of the <see cref="SelmelixSolarForecastResultRequest"/> object that represents the element.</returns>
    /// <exception cref="InvalidOperationException">Thrown when the element could not be found.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixSolarForecastResultRequest GetSelmelixSolarForecastResultRequestFromElement(this XmlElement xmlElement, string propertyName,
                                                                                                string? defaultPrefix = null,
                                                                                                XmlNamespaceManager? nsmgr = null)
    {
        // The single-element overload is passed as the per-element reader, so a found child is
        // parsed with the same prefix and manager defaults as a top-level element. Per the
        // documented contract, a missing element throws InvalidOperationException rather than
        // returning null.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
                                               nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSolarForecastResultRequestFromElement);
    }

    /// <summary>
    /// Gets an instance of the <see cref="SelmelixSolarForecastResultRequest"/> type from the specified <see cref="XmlElement" /> for the specified <see cref="XmlElement.Name" />, if found.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> to deserialize.</param>
    /// <param name="propertyName">The name of the element whose value is to be deserialized.</param>
    /// <param name="defaultPrefix">An optional prefix to use for the element in the pattern ([prefix]:[elementName]).</param>
    /// <param name="nsmgr">An optional namespace manager to use to resolve the prefix for the element.</param>
    /// <returns>An implementation of the <see cref="SelmelixSolarForecastResultRequest"/> object that represents the element, else <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixSolarForecastResultRequest? TryGetSelmelixSolarForecastResultRequestFromElement(this XmlElement xmlElement, string propertyName,
                                                                                                string? defaultPrefix = null,
                                                                                                XmlNamespaceManager? nsmgr = null)
    {
        // This is the same lookup as the throwing overload, except that a missing element yields
        // null. Use it where the child element is optional in the schema.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
                                               nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSolarForecastResultRequestFromElement);
    }

    /// <summary>
    /// Gets an array of <see cref="SelmelixSolarForecastResultRequest"/> objects from the specified <see cref="XmlElement" />, for the specified <see cref="XmlElement.Name" />.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> to deserialize.</param>
    /// <param name="propertyName">The name of the element whose value is to be deserialized.</param>
    /// <param name="defaultPrefix">An optional prefix to use for the element in the pattern ([prefix]:[elementName]).</param>
    /// <param name="nsmgr">An optional namespace manager to use to resolve the prefix for the element.</param>
    /// <returns>A read-only list collection of <see cref="SelmelixSolarForecastResultRequest"/> objects that represent the elements.</returns>
    /// <exception cref="InvalidOperationException">Thrown when the identified element could not be found.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixSolarForecastResultRequest> GetSelmelixSolarForecastResultRequestArrayFromElement(this XmlElement xmlElement, string propertyName,
                                                                                                string? defaultPrefix = null,
                                                                                                XmlNamespaceManager? nsmgr = null)
    {
        // Each matching child is parsed by the single-element overload, and the result is returned
        // as a read-only list. Per the documented contract, a missing element throws
        // InvalidOperationException.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                                                    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                    GetSelmelixSolarForecastResultRequestFromElement);
    }

    /// <summary>
    /// Gets an array of <see cref="SelmelixSolarForecastResultRequest"/> objects from the specified <see cref="XmlElement" />, for the specified <see cref="XmlElement.Name" />, if found.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> to deserialize.</param>
    /// <param name="propertyName">The name of the element whose value is to be deserialized.</param>
    /// <param name="defaultPrefix">An optional prefix to use for the element in the pattern ([prefix]:[elementName]).</param>
    /// <param name="nsmgr">An optional namespace manager to use to resolve the prefix for the element.</param>
    /// <returns>A read-only list collection of <see cref="SelmelixSolarForecastResultRequest"/> objects that represent the elements if found, else <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixSolarForecastResultRequest>? TryGetSelmelixSolarForecastResultRequestArrayFromElement(this XmlElement xmlElement, string propertyName,
                                                                                                string? defaultPrefix = null,
                                                                                                XmlNamespaceManager? nsmgr = null)
    {
        // A missing element yields null here rather than an exception. Callers should therefore
        // treat null as "absent", as distinct from an empty list.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                                                    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                    GetSelmelixSolarForecastResultRequestFromElement);
    }
}
