using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Serializer for <see cref="Categories"/>.
/// </summary>
public static class CategoriesXmlSerializer
{
    /// <summary>
    /// Reads a <see cref="Categories"/> from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="element">The element to deserialize.</param>
    /// <returns>Returns a <see cref="Categories"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Categories GetCategoriesFromElement(this XmlElement element) => element.GetStringEnumFromElement<Categories>();
    /// <summary>
    /// Reads a <see cref="Categories"/> from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="element">The element to deserialize.</param>
    /// <param name="propertyName">Name of the property to fetch.</param>
    /// <param name="defaultPrefix">The default prefix to apply.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to check.</param>
    /// <returns>Returns a deserialized <see cref="Categories"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Categories GetCategoriesFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.GetStringEnumFromElement<Categories>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets a <see cref="Categories"/> from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="element">The element to deserialize.</param>
    /// <param name="propertyName">Name of the property to fetch.</param>
    /// <param name="defaultPrefix">The default prefix to apply.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to check.</param>
    /// <returns>Returns a deserialized <see cref="Categories"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Categories? TryGetCategoriesFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.TryGetStringEnumFromElement<Categories>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets a collection of <see cref="Categories"/> from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="element">The element to deserialize.</param>
    /// <param name="propertyName">Name of the property to fetch.</param>
    /// <param name="defaultPrefix">The default prefix to apply.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to check.</param>
    /// <returns>Returns a collection of deserialized <see cref="Categories"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<Categories> GetCategoriesArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.GetStringEnumArrayFromElement<Categories>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets a collection of <see cref="Categories"/> from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="element">The element to deserialize.</param>
    /// <param name="propertyName">Name of the property to fetch.</param>
    /// <param name="defaultPrefix">The default prefix to apply.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to check.</param>
    /// <returns>Returns a collection of deserialized <see cref="Categories"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<Categories>? TryGetCategoriesArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.TryGetStringEnumArrayFromElement<Categories>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets a <see cref="Categories"/> from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="element">The element to deserialize.</param>
    /// <param name="propertyName">Name of the attribute to fetch.</param>
    /// <param name="defaultPrefix">The default prefix to apply.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to check.</param>
    /// <returns>Returns a deserialized <see cref="Categories"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Categories GetCategoriesFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.GetStringEnumFromAttribute<Categories>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets a <see cref="Categories"/> from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="element">The element to deserialize.</param>
    /// <param name="propertyName">Name of the attribute to fetch.</param>
    /// <param name="defaultPrefix">The default prefix to apply.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to check.</param>
    /// <returns>Returns a deserialized <see cref="Categories"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static Categories? TryGetCategoriesFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.TryGetStringEnumFromAttribute<Categories>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets a collection of <see cref="Categories"/> from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="element">The element to deserialize.</param>
    /// <param name="propertyName">Name of the attribute to fetch.</param>
    /// <param name="defaultPrefix">The default prefix to apply.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to check.</param>
    /// <returns>Returns a collection of deserialized <see cref="Categories"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<Categories> GetCategoriesArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.GetStringEnumArrayFromAttribute<Categories>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets a collection of <see cref="Categories"/> from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="element">The element to deserialize.</param>
    /// <param name="propertyName">Name of the attribute to fetch.</param>
    /// <param name="defaultPrefix">The default prefix to apply.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to check.</param>
    /// <returns>Returns a collection of deserialized <see cref="Categories"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<Categories>? TryGetCategoriesArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.TryGetStringEnumArrayFromAttribute<Categories>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
