using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;


namespace Torrinix.Actors.HesApplications.Configurations;

/// <summary>
/// Provides methods to get <see cref="LoadForecastAppConfigurationDefinition">LoadForecastAppConfigurationDefinition(s)</see> from an <see cref="XmlElement"/>.
/// </summary>
public static class LoadForecastAppConfigurationDefinitionXmlSerializer
{
    /// <summary>
    /// Gets a <see cref="LoadForecastAppConfigurationDefinition"/> from the provided <paramref name="xmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> to read from.</param>
    /// <param name="defaultPrefix">The default prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The optional <see cref="XmlNamespaceManager"/>. Defaults to ns="urn:ieee:std:2030.5:ns".</param>
    /// <returns>The <see cref="LoadForecastAppConfigurationDefinition"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
#pragma warning disable S107
    public static LoadForecastAppConfigurationDefinition GetLoadForecastAppConfigurationDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
#pragma warning restore S107
    {
        // The defaults are resolved before construction, because the internal XML constructor
        // takes a non-null prefix and namespace manager.
        return new LoadForecastAppConfigurationDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    /// <summary>
    /// Gets a <see cref="LoadForecastAppConfigurationDefinition"/> from the provided element's property.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the property element.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The default prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The optional <see cref="XmlNamespaceManager"/>. Defaults to ns="urn:ieee:std:2030.5:ns".</param>
    /// <returns>The <see cref="LoadForecastAppConfigurationDefinition"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
#pragma warning disable S107
    public static LoadForecastAppConfigurationDefinition GetLoadForecastAppConfigurationDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
#pragma warning restore S107
    {
        // This is passed as the reader delegate and binds to the two-default overload above. The
        // child element is parsed with the same prefix and manager used to find it.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetLoadForecastAppConfigurationDefinitionFromElement);
    }

    /// <summary>
    /// Gets a <see cref="LoadForecastAppConfigurationDefinition"/> from the provided element's property.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the property element.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The default prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The optional <see cref="XmlNamespaceManager"/>. Defaults to ns="urn:ieee:std:2030.5:ns".</param>
    /// <returns>The <see cref="LoadForecastAppConfigurationDefinition"/>.</returns>
    /// <remarks>
    /// Allows a <c>null</c> value to be returned when the element does not exist.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
#pragma warning disable S107
    public static LoadForecastAppConfigurationDefinition? TryGetLoadForecastAppConfigurationDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
#pragma warning restore S107
    {
        // A missing property element yields null instead of a constructed definition.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetLoadForecastAppConfigurationDefinitionFromElement);
    }

    /// <summary>
    /// Gets a list of <see cref="LoadForecastAppConfigurationDefinition"/> from the provided element's property element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the property element.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The default prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The optional <see cref="XmlNamespaceManager"/>. Defaults to ns="urn:ieee:std:2030.5:ns".</param>
    /// <returns>The read-only list of <see cref="LoadForecastAppConfigurationDefinition"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
#pragma warning disable S107
    public static IReadOnlyList<LoadForecastAppConfigurationDefinition> GetLoadForecastAppConfigurationDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
#pragma warning restore S107
    {
        // Every matched element goes through the same constructor path, sharing one resolved
        // prefix and manager.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetLoadForecastAppConfigurationDefinitionFromElement);
    }

    /// <summary>
    /// Gets a list of <see cref="LoadForecastAppConfigurationDefinition"/> from the provided element's property element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the property element.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The default prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The optional <see cref="XmlNamespaceManager"/>. Defaults to ns="urn:ieee:std:2030.5:ns".</param>
    /// <returns>The read-only list of <see cref="LoadForecastAppConfigurationDefinition"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
#pragma warning disable S107
    public static IReadOnlyList<LoadForecastAppConfigurationDefinition>? TryGetLoadForecastAppConfigurationDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
#pragma warning restore S107
    {
        // The return type is nullable, so a missing property may return null rather than an empty
        // list.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetLoadForecastAppConfigurationDefinitionFromElement);
    }
}
