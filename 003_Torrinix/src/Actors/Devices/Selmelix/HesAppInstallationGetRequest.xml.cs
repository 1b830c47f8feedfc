#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
namespace Torrinix.Actors.Devices.Selmelix;
/// <summary>
/// Extension helpers that build a HesAppInstallationGetRequest from XML. When no prefix is given
/// "ns" is used, and when no manager is passed the element's default namespace manager is used, so
/// "hesAppId" is looked up through that prefix; a caller that supplies its own manager must bind
/// the prefix it uses. The internal constructor reads the identifier through TryGetGuidFromElement,
/// so an element with no "hesAppId" child produces a request whose HesAppId is null. The
/// property-name overloads pass the single-element overload to the shared helpers as the factory,
/// so nested and repeated elements are parsed with the same prefix and manager as the parent
/// element. The Get forms return a non-nullable result or list, while the Try forms are declared
/// nullable so a missing child can come back as null. Because these defaults are applied here and
/// not in the constructor, any code that calls the constructor directly has to pass a prefix and a
/// manager of its own.
/// </summary>
public static class HesAppInstallationGetRequestXmlSerializer
{
    /// <summary>
    /// Initializes a new instance of the <see cref="HesAppInstallationGetRequest"/> class.
    /// </summary>
    /// <param name="xmlElement"> An <see cref="XmlElement"/> containing the data for the object. </param>
    /// <param name="defaultPrefix"> The prefix to use. </param>
    /// <param name="nsmgr"> The namespace manager containing the prefixes, defaults to ns = 2030.5 namespace. </param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAppInstallationGetRequest GetHesAppInstallationGetRequestFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) => new HesAppInstallationGetRequest(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager());
    /// <summary>
    /// Gets the element from an <see cref="HesAppInstallationGetRequest"/> element inside this one.
    /// </summary>
    /// <param name="xmlElement"> An <see cref="XmlElement"/> containing the data for the object. </param>
    /// <param name="propertyName"> The name of the element. </param>
    /// <param name="defaultPrefix"> The prefix to use. </param>
    /// <param name="nsmgr"> The namespace manager containing the prefixes, defaults to ns = 2030.5 namespace. </param>
    /// <returns> A <see cref="HesAppInstallationGetRequest"/> object. </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAppInstallationGetRequest GetHesAppInstallationGetRequestFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) => xmlElement.GetObjectFromElement(
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager(),
        GetHesAppInstallationGetRequestFromElement);
    /// <summary>
    /// Tries to get the element from an <see cref="HesAppInstallationGetRequest"/> element inside this one.
    /// </summary>
    /// <param name="xmlElement"> An <see cref="XmlElement"/> containing the data for the object. </param>
    /// <param name="propertyName"> The name of the element. </param>
    /// <param name="defaultPrefix"> The prefix to use. </param>
    /// <param name="nsmgr"> The namespace manager containing the prefixes, defaults to ns = 2030.5 namespace. </param>
    /// <returns> A <see cref="HesAppInstallationGetRequest"/> object or null if it wasn't found. </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAppInstallationGetRequest? TryGetHesAppInstallationGetRequestFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) => xmlElement.TryGetObjectFromElement(
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager(),
        GetHesAppInstallationGetRequestFromElement);
    /// <summary>
    /// Gets an array of <see cref="HesAppInstallationGetRequest" /> elements inside this XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The prefix to use. </param>
    /// <param name="nsmgr"> The namespace manager containing the prefixes, defaults to ns = 2030.5 namespace. </param>
    /// <returns>
    /// An array of <see cref="HesAppInstallationGetRequest" />.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesAppInstallationGetRequest> GetHesAppInstallationGetRequestArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) => xmlElement.GetObjectArrayFromElement(
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager(),
        GetHesAppInstallationGetRequestFromElement);
    /// <summary>
    /// Get the array of <see cref="HesAppInstallationGetRequest" /> elements if it exists.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The prefix to use. </param>
    /// <param name="nsmgr"> The namespace manager containing the prefixes, defaults to ns = 2030.5 namespace. </param>
    /// <returns>
    /// An array of <see cref="HesAppInstallationGetRequest" /> objects if it exists; otherwise, null.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesAppInstallationGetRequest>? TryGetHesAppInstallationGetRequestArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null
    ) => xmlElement.TryGetObjectArrayFromElement(
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager(),
        GetHesAppInstallationGetRequestFromElement);
}
