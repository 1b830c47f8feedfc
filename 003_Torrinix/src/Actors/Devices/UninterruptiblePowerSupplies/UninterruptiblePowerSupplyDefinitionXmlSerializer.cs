#pragma warning disable // Disable all warnings

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.UninterruptiblePowerSupplies;

/// <summary>
/// Provides a collection of extension methods to the <see cref="XmlElement"/>
/// that serialize <see cref="UninterruptiblePowerSupplyDefinition"/> instances.
/// </summary>
public static class UninterruptiblePowerSupplyDefinitionXmlSerializer
{
    /// <summary>
    /// Get <see cref="UninterruptiblePowerSupplyDefinition"/> from its XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element from which to construct this instance.</param>
    /// <param name="defaultPrefix">The XML namespace default prefix that may be null or empty.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used to create
    /// this instance, which is constructed from the specified <paramref name="xmlElement"/>
    /// if not explicitly provided.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninterruptiblePowerSupplyDefinition GetUninterruptiblePowerSupplyDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // A null prefix becomes "ns" and a null manager is built from this element. The sibling
        // overloads route through here, so every path ends in the internal XML constructor.
        return new UninterruptiblePowerSupplyDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    /// <summary>
    /// Get <see cref="UninterruptiblePowerSupplyDefinition"/> from the child element of the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element from which to construct this instance.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <param name="defaultPrefix">The XML namespace default prefix that may be null or empty.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used to create
    /// this instance, which is constructed from the specified <paramref name="xmlElement"/>
    /// if not explicitly provided.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninterruptiblePowerSupplyDefinition GetUninterruptiblePowerSupplyDefinitionFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement<UninterruptiblePowerSupplyDefinition>(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetUninterruptiblePowerSupplyDefinitionFromElement);

    /// <summary>
    /// Try and get <see cref="UninterruptiblePowerSupplyDefinition"/> from the child element of the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element from which to construct this instance.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <param name="defaultPrefix">The XML namespace default prefix that may be null or empty.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used to create
    /// this instance, which is constructed from the specified <paramref name="xmlElement"/>
    /// if not explicitly provided.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninterruptiblePowerSupplyDefinition TryGetUninterruptiblePowerSupplyDefinitionFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement<UninterruptiblePowerSupplyDefinition>(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetUninterruptiblePowerSupplyDefinitionFromElement);

    /// <summary>
    /// Get an array of <see cref="UninterruptiblePowerSupplyDefinition"/> from the child elements of the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element from which to construct this instance.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <param name="defaultPrefix">The XML namespace default prefix that may be null or empty.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used to create
    /// this instance, which is constructed from the specified <paramref name="xmlElement"/>
    /// if not explicitly provided.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UninterruptiblePowerSupplyDefinition> GetUninterruptiblePowerSupplyDefinitionArrayFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement<UninterruptiblePowerSupplyDefinition>(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetUninterruptiblePowerSupplyDefinitionFromElement);

    /// <summary>
    /// Try and get an array of <see cref="UninterruptiblePowerSupplyDefinition"/> from the child elements of the specified XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element from which to construct this instance.</param>
    /// <param name="propertyName">The name of the property to retrieve.</param>
    /// <param name="defaultPrefix">The XML namespace default prefix that may be null or empty.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> used to create
    /// this instance, which is constructed from the specified <paramref name="xmlElement"/>
    /// if not explicitly provided.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UninterruptiblePowerSupplyDefinition> TryGetUninterruptiblePowerSupplyDefinitionArrayFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectArrayFromElement<UninterruptiblePowerSupplyDefinition>(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetUninterruptiblePowerSupplyDefinitionFromElement);
}
