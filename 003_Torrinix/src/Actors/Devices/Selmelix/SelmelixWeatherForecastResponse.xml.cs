using Torrinix.Actors.Weather;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Represents an implementation of the IEEE 2030.5 <see cref="SelmelixWeatherForecastResponse"/> type.
/// </summary>
public sealed partial record SelmelixWeatherForecastResponse
{
    /// <summary>
    /// The children are read with defaultPrefix, so "points" and "status" are matched in the
    /// namespace that the caller's prefix resolves to through nsmgr.
    /// </summary>
    internal SelmelixWeatherForecastResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Points is optional, so an absent "points" element leaves it null.
        Points = xmlElement.TryGetWeatherForecastPointArrayFromElement("points", defaultPrefix, nsmgr);
        // Status is read with the non-Try helper, so an element without "status" does not fall
        // back to null the way points does.
        Status = xmlElement.GetWeatherForecastResponseStatusFromElement("status", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes this instance as an XML element to the specified writer.
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The start element is written with a null prefix and the 2030.5 namespace URI, so readers
        // should match this element by namespace.
        await writer.WriteStartElementAsync(null, "SelmelixWeatherForecastResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before children, because an XmlWriter rejects attributes once
        // child content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Writes the XML attributes of this instance to the specified writer.
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // This type has no XML attributes, so a completed ValueTask is returned.
        return default;
    }

    /// <summary>
    /// Writes the XML child elements of this instance to the specified writer.
    /// </summary>
    /// <param name="writer">The XML writer.</param>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The points are written before the status. Null Points is handed to the Safe helper as it
        // is, and the reader treats a missing "points" element as null.
        await writer.SafeWriteObjectArrayToElementAsync("points", null, null, Points).ConfigureAwait(false);
        // Status is written as its enum name. The reader for WeatherForecastResponseStatus must
        // accept that form.
        await writer.WriteStringEnumToElementAsync("status", null, null, Status).ConfigureAwait(false);
    }
}
/// <summary>
/// Provides methods to perform syncronous serialiazation and deserialization of the <see cref="SelmelixWeatherForecastResponse"/> type.
/// </summary>
public static partial class SelmelixWeatherForecastResponseXmlSerializer
{
    /// <summary>
    /// Gets an instance of the <see cref="SelmelixWeatherForecastResponse"/> type from the specified <see cref="XmlElement" />.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> to deserialize.</param>
    /// <param name="defaultPrefix">The default prefix to use.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>An instance of an implementation of the <see cref="SelmelixWeatherForecastResponse"/> type.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixWeatherForecastResponse GetSelmelixWeatherForecastResponseFromElement(this XmlElement xmlElement,
                                                                                                string? defaultPrefix = null,
                                                                                                XmlNamespaceManager? nsmgr = null)
    {
        // The "ns" prefix and 2030.5 manager are applied as defaults only when the caller passes
        // none.
        return new SelmelixWeatherForecastResponse(xmlElement, defaultPrefix ?? "ns",
                                                   nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Gets an instance of the <see cref="SelmelixWeatherForecastResponse"/> type from the specified <see cref="XmlElement" /> for the specified <see cref="XmlElement.Name" />.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> to deserialize.</param>
    /// <param name="propertyName">The name of the element whose value is to be deserialized.</param>
    /// <param name="defaultPrefix">An optional prefix to use for the element in the pattern ([prefix]:[elementName]).</param>
    /// <param name="nsmgr">An optional namespace manager to use to resolve the prefix for the element.</param>
    /// <returns>An implementation of the <see cref="SelmelixWeatherForecastResponse"/> object that represents the element.</returns>
    /// <exception cref="InvalidOperationException">Thrown when the element could not be found.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixWeatherForecastResponse GetSelmelixWeatherForecastResponseFromElement(this XmlElement xmlElement, string propertyName,
                                                                                                string? defaultPrefix = null,
                                                                                                XmlNamespaceManager? nsmgr = null)
    {
        // The single-element overload parses the found child. Per the documented contract, a
        // missing element throws InvalidOperationException.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
                                               nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixWeatherForecastResponseFromElement);
    }

    /// <summary>
    /// Gets an instance of the <see cref="SelmelixWeatherForecastResponse"/> type from the specified <see cref="XmlElement" /> for the specified <see cref="XmlElement.Name" />, if found.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> to deserialize.</param>
    /// <param name="propertyName">The name of the element whose value is to be deserialized.</param>
    /// <param name="defaultPrefix">An optional prefix to use for the element in the pattern ([prefix]:[elementName]).</param>
    /// <param name="nsmgr">An optional namespace manager to use to resolve the prefix for the element.</param>
    /// <returns>An implementation of the <see cref="SelmelixWeatherForecastResponse"/> object that represents the element, else <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixWeatherForecastResponse? TryGetSelmelixWeatherForecastResponseFromElement(this XmlElement xmlElement, string propertyName,
                                                                                                string? defaultPrefix = null,
                                                                                                XmlNamespaceManager? nsmgr = null)
    {
        // A missing element returns null instead of throwing.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
                                               nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixWeatherForecastResponseFromElement);
    }

    /// <summary>
    /// Gets an array of <see cref="SelmelixWeatherForecastResponse"/> objects from the specified <see cref="XmlElement" />, for the specified <see cref="XmlElement.Name" />.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> to deserialize.</param>
    /// <param name="propertyName">The name of the element whose value is to be deserialized.</param>
    /// <param name="defaultPrefix">An optional prefix to use for the element in the pattern ([prefix]:[elementName]).</param>
    /// <param name="nsmgr">An optional namespace manager to use to resolve the prefix for the element.</param>
    /// <returns>A read-only list collection of <see cref="SelmelixWeatherForecastResponse"/> objects that represent the elements.</returns>
    /// <exception cref="InvalidOperationException">Thrown when the identified element could not be found.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixWeatherForecastResponse> GetSelmelixWeatherForecastResponseArrayFromElement(this XmlElement xmlElement, string propertyName,
                                                                                                string? defaultPrefix = null,
                                                                                                XmlNamespaceManager? nsmgr = null)
    {
        // Each matching child is parsed by the single-element overload. Per the documented
        // contract, a missing element throws InvalidOperationException.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                                                    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                    GetSelmelixWeatherForecastResponseFromElement);
    }

    /// <summary>
    /// Gets an array of <see cref="SelmelixWeatherForecastResponse"/> objects from the specified <see cref="XmlElement" />, for the specified <see cref="XmlElement.Name" />, if found.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement" /> to deserialize.</param>
    /// <param name="propertyName">The name of the element whose value is to be deserialized.</param>
    /// <param name="defaultPrefix">An optional prefix to use for the element in the pattern ([prefix]:[elementName]).</param>
    /// <param name="nsmgr">An optional namespace manager to use to resolve the prefix for the element.</param>
    /// <returns>A read-only list collection of <see cref="SelmelixWeatherForecastResponse"/> objects that represent the elements if found, else <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixWeatherForecastResponse>? TryGetSelmelixWeatherForecastResponseArrayFromElement(this XmlElement xmlElement, string propertyName,
                                                                                                string? defaultPrefix = null,
                                                                                                XmlNamespaceManager? nsmgr = null)
    {
        // A missing element yields null rather than an empty list.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                                                    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                    GetSelmelixWeatherForecastResponseFromElement);
    }
}
