#pragma warning disable // Disable all warnings

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.UninterruptiblePowerSupplies;

/// <summary>
/// Provides a collection of extension methods to the <see cref="XmlElement"/>
/// that serialize <see cref="UninterruptiblePowerSupplyConfiguration"/> instances.
/// </summary>
public static class UninterruptiblePowerSupplyConfigurationXmlSerializer
{
    /// <summary>
    /// Get <see cref="UninterruptiblePowerSupplyConfiguration"/> from its XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element from which to construct this instance.</param>
    /// <param name="defaultPrefix">The XML namespace default prefix that may be null or empty.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used to create
    /// this instance, which is constructed from the specified <paramref name="xmlElement"/>
    /// if not explicitly provided.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninterruptiblePowerSupplyConfiguration GetUninterruptiblePowerSupplyConfigurationFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // A null prefix falls back to "ns", and a null manager is built from this element, so
        // callers may omit both. An empty prefix is not null and is passed through unchanged
        // rather than replaced by "ns".
        return new UninterruptiblePowerSupplyConfiguration(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    /// <summary>
    /// Get <see cref="UninterruptiblePowerSupplyConfiguration"/> from the child element of the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element from which to construct this instance.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <param name="defaultPrefix">The XML namespace default prefix that may be null or empty.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used to create
    /// this instance, which is constructed from the specified <paramref name="xmlElement"/>
    /// if not explicitly provided.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninterruptiblePowerSupplyConfiguration GetUninterruptiblePowerSupplyConfigurationFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement<UninterruptiblePowerSupplyConfiguration>(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetUninterruptiblePowerSupplyConfigurationFromElement);

    /// <summary>
    /// Try and get <see cref="UninterruptiblePowerSupplyConfiguration"/> from the child element of the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element from which to construct this instance.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <param name="defaultPrefix">The XML namespace default prefix that may be null or empty.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used to create
    /// this instance, which is constructed from the specified <paramref name="xmlElement"/>
    /// if not explicitly provided.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninterruptiblePowerSupplyConfiguration TryGetUninterruptiblePowerSupplyConfigurationFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement<UninterruptiblePowerSupplyConfiguration>(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetUninterruptiblePowerSupplyConfigurationFromElement);

    /// <summary>
    /// Get an array of <see cref="UninterruptiblePowerSupplyConfiguration"/> from the child elements of the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element from which to construct this instance.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <param name="defaultPrefix">The XML namespace default prefix that may be null or empty.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used to create
    /// this instance, which is constructed from the specified <paramref name="xmlElement"/>
    /// if not explicitly provided.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UninterruptiblePowerSupplyConfiguration> GetUninterruptiblePowerSupplyConfigurationArrayFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement<UninterruptiblePowerSupplyConfiguration>(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetUninterruptiblePowerSupplyConfigurationFromElement);

    /// <summary>
    /// Try and get an array of <see cref="UninterruptiblePowerSupplyConfiguration"/> from the child elements of the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element from which to construct this instance.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <param name="defaultPrefix">The XML namespace default prefix that may be null or empty.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used to create
    /// this instance, which is constructed from the specified <paramref name="xmlElement"/>
    /// if not explicitly provided.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UninterruptiblePowerSupplyConfiguration> TryGetUninterruptiblePowerSupplyConfigurationArrayFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectArrayFromElement<UninterruptiblePowerSupplyConfiguration>(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetUninterruptiblePowerSupplyConfigurationFromElement);
}
