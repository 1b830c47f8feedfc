using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;


namespace Torrinix.Actors.HesApplications.Configurations;

/// <summary>
/// Provides methods to get <see cref="DerFlexibilityAppConfigurationDefinition">DerFlexibilityAppConfigurationDefinition(s)</see> from an <see cref="XmlElement"/>.
/// </summary>
public static class DerFlexibilityAppConfigurationDefinitionXmlSerializer
{
    /// <summary>
    /// Gets a <see cref="DerFlexibilityAppConfigurationDefinition"/> from the provided <paramref name="xmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> to read from.</param>
    /// <param name="defaultPrefix">The default prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The optional <see cref="XmlNamespaceManager"/>. Defaults to ns="urn:ieee:std:2030.5:ns".</param>
    /// <returns>The <see cref="DerFlexibilityAppConfigurationDefinition"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
#pragma warning disable S107
    public static DerFlexibilityAppConfigurationDefinition GetDerFlexibilityAppConfigurationDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
#pragma warning restore S107
    {
        // Both defaults are resolved here rather than in the constructor, so the constructor
        // always receives a non-null prefix and namespace manager. A caller that passes null for
        // either gets "ns" or the element's default manager, the same as omitting the argument.
        return new DerFlexibilityAppConfigurationDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    /// <summary>
    /// Gets a <see cref="DerFlexibilityAppConfigurationDefinition"/> from the provided element's property.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the property element.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The default prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The optional <see cref="XmlNamespaceManager"/>. Defaults to ns="urn:ieee:std:2030.5:ns".</param>
    /// <returns>The <see cref="DerFlexibilityAppConfigurationDefinition"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
#pragma warning disable S107
    public static DerFlexibilityAppConfigurationDefinition GetDerFlexibilityAppConfigurationDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
#pragma warning restore S107
    {
        // This method is passed as the per-element reader, and overload resolution binds it to the
        // two-default overload above. The property element itself is therefore parsed with the
        // same prefix and manager that were used to locate it.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDerFlexibilityAppConfigurationDefinitionFromElement);
    }

    /// <summary>
    /// Gets a <see cref="DerFlexibilityAppConfigurationDefinition"/> from the provided element's property.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the property element.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The default prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The optional <see cref="XmlNamespaceManager"/>. Defaults to ns="urn:ieee:std:2030.5:ns".</param>
    /// <returns>The <see cref="DerFlexibilityAppConfigurationDefinition"/>.</returns>
    /// <remarks>
    /// Allows a <c>null</c> value to be returned when the element does not exist.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
#pragma warning disable S107
    public static DerFlexibilityAppConfigurationDefinition? TryGetDerFlexibilityAppConfigurationDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
#pragma warning restore S107
    {
        // This is the same lookup as the non-Try form. The difference is that a missing property
        // element yields null rather than a value, so callers must handle null.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDerFlexibilityAppConfigurationDefinitionFromElement);
    }

    /// <summary>
    /// Gets a list of <see cref="DerFlexibilityAppConfigurationDefinition"/> from the provided element's property element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the property element.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The default prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The optional <see cref="XmlNamespaceManager"/>. Defaults to ns="urn:ieee:std:2030.5:ns".</param>
    /// <returns>The read-only list of <see cref="DerFlexibilityAppConfigurationDefinition"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
#pragma warning disable S107
    public static IReadOnlyList<DerFlexibilityAppConfigurationDefinition> GetDerFlexibilityAppConfigurationDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
#pragma warning restore S107
    {
        // Each matched child element is read through the same single-object overload. All items
        // therefore share one prefix and one namespace manager, which is resolved once before the
        // call.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDerFlexibilityAppConfigurationDefinitionFromElement);
    }

    /// <summary>
    /// Gets a list of <see cref="DerFlexibilityAppConfigurationDefinition"/> from the provided element's property element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the property element.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The default prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The optional <see cref="XmlNamespaceManager"/>. Defaults to ns="urn:ieee:std:2030.5:ns".</param>
    /// <returns>The read-only list of <see cref="DerFlexibilityAppConfigurationDefinition"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
#pragma warning disable S107
    public static IReadOnlyList<DerFlexibilityAppConfigurationDefinition>? TryGetDerFlexibilityAppConfigurationDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
#pragma warning restore S107
    {
        // The return type is nullable, unlike the enum Try-array helpers. A missing property here
        // can come back as null rather than as a list.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetDerFlexibilityAppConfigurationDefinitionFromElement);
    }
}
