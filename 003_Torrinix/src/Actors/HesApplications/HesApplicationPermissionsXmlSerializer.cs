using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;


namespace Torrinix.Actors.HesApplications;

/// <summary>
/// XML serializer for <see cref="HesApplicationPermissions"/>
/// </summary>
public static class HesApplicationPermissionsXmlSerializer
{
    /// <summary>
    /// Gets a <see cref="HesApplicationPermissions"/> object from the xml element, converting the first element of type HesApplicationPermissions with the default prefix.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the HesApplicationPermissions element to deserialize.</param>
    /// <param name="defaultPrefix">Optional: The default prefix in case the root element has no prefix.</param>
    /// <param name="nsmgr">Optional: An <see cref="XmlNamespaceManager"/> for managing namespaces.</param>
    /// <returns>A new instance of <see cref="HesApplicationPermissions"/> from the given xml element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationPermissions GetHesApplicationPermissionsFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Gets a <see cref="HesApplicationPermissions"/> object named <paramref name="propertyName"/> from the xml element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the HesApplicationPermissions element to deserialize.</param>
    /// <param name="propertyName">The name of the property to deserialize into an object.</param>
    /// <param name="defaultPrefix">Optional: The default prefix in case the root element has no prefix.</param>
    /// <param name="nsmgr">Optional: An <see cref="XmlNamespaceManager"/> for managing namespaces.</param>
    /// <returns>A new instance of <see cref="HesApplicationPermissions"/> from the given xml element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationPermissions GetHesApplicationPermissionsFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationPermissionsFromElement);

    /// <summary>
    /// Attempts to get a <see cref="HesApplicationPermissions"/> object named <paramref name="propertyName"/> from the xml element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the HesApplicationPermissions element to deserialize.</param>
    /// <param name="propertyName">The name of the property to deserialize into an object.</param>
    /// <param name="defaultPrefix">Optional: The default prefix in case the root element has no prefix.</param>
    /// <param name="nsmgr">Optional: An <see cref="XmlNamespaceManager"/> for managing namespaces.</param>
    /// <returns>A new instance of <see cref="HesApplicationPermissions"/> from the given xml element. If the element doesn't exist, this method returns null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationPermissions? TryGetHesApplicationPermissionsFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationPermissionsFromElement);


    /// <summary>
    /// Gets a <see cref="IReadOnlyList{T}"/> of <see cref="HesApplicationPermissions"/> objects named <paramref name="propertyName"/> from the xml element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the HesApplicationPermissions element to deserialize.</param>
    /// <param name="propertyName">The name of the property to deserialize into an object.</param>
    /// <param name="defaultPrefix">Optional: The default prefix in case the root element has no prefix.</param>
    /// <param name="nsmgr">Optional: An <see cref="XmlNamespaceManager"/> for managing namespaces.</param>
    /// <returns>A new instance of <see cref="IReadOnlyList{HesApplicationPermissions}"/> from the given xml element.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationPermissions> GetHesApplicationPermissionsArrayFromElement(
        this XmlElement xmlElement, 
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationPermissionsFromElement);

    /// <summary>
    /// Attempts to get a <see cref="IReadOnlyList{T}"/> of <see cref="HesApplicationPermissions"/> objects named <paramref name="propertyName"/> from the xml element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the HesApplicationPermissions element to deserialize.</param>
    /// <param name="propertyName">The name of the property to deserialize into an object.</param>
    /// <param name="defaultPrefix">Optional: The default prefix in case the root element has no prefix.</param>
    /// <param name="nsmgr">Optional: An <see cref="XmlNamespaceManager"/> for managing namespaces.</param>
    /// <returns>A new instance of <see cref="IReadOnlyList{HesApplicationPermissions}"/> from the given xml element. If the element doesn't exist, this method returns null.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationPermissions>? TryGetHesApplicationPermissionsArrayFromElement(
        this XmlElement xmlElement,
        string propertyName, 
        string? defaultPrefix = null, 
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationPermissionsFromElement);
}
