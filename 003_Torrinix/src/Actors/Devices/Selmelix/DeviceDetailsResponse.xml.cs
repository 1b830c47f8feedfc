#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
namespace Torrinix.Actors.Devices.Selmelix;
/// <summary>
/// Extension helpers that build a DeviceDetailsResponse from XML. Every overload substitutes "ns"
/// when no prefix is given and the element's default namespace manager when none is passed, so
/// callers that omit both read elements through the "ns" prefix; passing a custom manager without
/// binding that prefix leaves the lookups unable to resolve it. The property-name overloads hand
/// the single-element overload to the shared element helpers as the factory, so each child element
/// found is parsed with the same "ns" prefix and the same manager as its parent. The Get forms
/// return a non-nullable result or list, while the Try forms are declared nullable so a missing
/// child can come back as null instead; which of the two raises on absence is decided inside the
/// shared helpers. Because the defaults are filled in here rather than in the constructor, code
/// that calls the constructor directly must supply a prefix and a manager itself.
/// </summary>
public static class DeviceDetailsResponseXmlSerializer
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DeviceDetailsResponse"/> class.
    /// </summary>
    /// <param name="xmlElement"> An <see cref="XmlElement"/> containing the data for the object. </param>
    /// <param name="defaultPrefix"> The prefix to use. </param>
    /// <param name="nsmgr"> The namespace manager containing the prefixes, defaults to ns = 2030.5 namespace. </param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsResponse GetDeviceDetailsResponseFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) => new DeviceDetailsResponse(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager());
    /// <summary>
    /// Gets the element from an <see cref="DeviceDetailsResponse"/> element inside this one.
    /// </summary>
    /// <param name="xmlElement"> An <see cref="XmlElement"/> containing the data for the object. </param>
    /// <param name="propertyName"> The name of the element. </param>
    /// <param name="defaultPrefix"> The prefix to use. </param>
    /// <param name="nsmgr"> The namespace manager containing the prefixes, defaults to ns = 2030.5 namespace. </param>
    /// <returns> A <see cref="DeviceDetailsResponse"/> object. </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsResponse GetDeviceDetailsResponseFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) => xmlElement.GetObjectFromElement(
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager(),
        GetDeviceDetailsResponseFromElement);
    /// <summary>
    /// Tries to get the element from an <see cref="DeviceDetailsResponse"/> element inside this one.
    /// </summary>
    /// <param name="xmlElement"> An <see cref="XmlElement"/> containing the data for the object. </param>
    /// <param name="propertyName"> The name of the element. </param>
    /// <param name="defaultPrefix"> The prefix to use. </param>
    /// <param name="nsmgr"> The namespace manager containing the prefixes, defaults to ns = 2030.5 namespace. </param>
    /// <returns> A <see cref="DeviceDetailsResponse"/> object or null if it wasn't found. </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsResponse? TryGetDeviceDetailsResponseFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) => xmlElement.TryGetObjectFromElement(
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager(),
        GetDeviceDetailsResponseFromElement);
    /// <summary>
    /// Gets an array of <see cref="DeviceDetailsResponse" /> elements inside this XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The prefix to use. </param>
    /// <param name="nsmgr"> The namespace manager containing the prefixes, defaults to ns = 2030.5 namespace. </param>
    /// <returns>
    /// An array of <see cref="DeviceDetailsResponse" />.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceDetailsResponse> GetDeviceDetailsResponseArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) => xmlElement.GetObjectArrayFromElement(
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager(),
        GetDeviceDetailsResponseFromElement);
    /// <summary>
    /// Get the array of <see cref="DeviceDetailsResponse" /> elements if it exists.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The prefix to use. </param>
    /// <param name="nsmgr"> The namespace manager containing the prefixes, defaults to ns = 2030.5 namespace. </param>
    /// <returns>
    /// An array of <see cref="DeviceDetailsResponse" /> objects if it exists; otherwise, null.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DeviceDetailsResponse>? TryGetDeviceDetailsResponseArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) => xmlElement.TryGetObjectArrayFromElement(
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager(),
        GetDeviceDetailsResponseFromElement);
}
