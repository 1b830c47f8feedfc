using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Edges;

/// <summary>
/// Provides <see cref="XmlElement"/> extensions for the serialization of a new <see cref="ControlSummaryDefinition"/> instance.
/// </summary>
public static class ControlSummaryDefinitionXmlSerializer
{
    /// <summary>
    /// Attempts to extracts a <see cref="ControlSummaryDefinition"/> instance from a parent <see cref="XmlElement"/> instance.
    /// </summary>
    /// <param name="xmlElement">The parent <see cref="XmlElement"/> to extract from.</param>
    /// <param name="defaultPrefix">Optional default namespace prefix information.</param>
    /// <param name="nsmgr">Optional namespace manager.</param>
    /// <returns>A <see cref="ControlSummaryDefinition"/> instance, or null parameter.</returns>
    /// <remarks>Uses the XmlElement instance non property constructor overload.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlSummaryDefinition? GetControlSummaryDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new ControlSummaryDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Attempts to extracts a <see cref="ControlSummaryDefinition"/> instance from a parent <see cref="XmlElement"/> instance.
    /// </summary>
    /// <param name="xmlElement">The parent <see cref="XmlElement"/> to extract from.</param>
    /// <param name="propertyName">The property name to look for.</param>
    /// <param name="defaultPrefix">Optional default namespace prefix information.</param>
    /// <param name="nsmgr">Optional namespace manager.</param>
    /// <returns>A <see cref="ControlSummaryDefinition"/> instance, or null parameter.</returns>
    /// <remarks>Uses the XmlElement instance non property constructor overload.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlSummaryDefinition? GetControlSummaryDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetControlSummaryDefinitionFromElement);

    /// <summary>
    /// Attempts to extracts a <see cref="ControlSummaryDefinition"/> instance from a parent <see cref="XmlElement"/> instance.
    /// </summary>
    /// <param name="xmlElement">The parent <see cref="XmlElement"/> to extract from.</param>
    /// <param name="propertyName">The property name to look for.</param>
    /// <param name="defaultPrefix">Optional default namespace prefix information.</param>
    /// <param name="nsmgr">Optional namespace manager.</param>
    /// <returns>A <see cref="ControlSummaryDefinition"/> instance, or null parameter.</returns>
    /// <remarks>Uses the XmlElement instance non property constructor overload.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlSummaryDefinition? TryGetControlSummaryDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetControlSummaryDefinitionFromElement);

    /// <summary>
    /// Attempts to extracts a <see cref="ControlSummaryDefinition"/> instance from a parent <see cref="XmlElement"/> instance.
    /// </summary>
    /// <param name="xmlElement">The parent <see cref="XmlElement"/> to extract from.</param>
    /// <param name="propertyName">The property name to look for.</param>
    /// <param name="defaultPrefix">Optional default namespace prefix information.</param>
    /// <param name="nsmgr">Optional namespace manager.</param>
    /// <returns>A <see cref="ControlSummaryDefinition"/> instance, or null parameter.</returns>
    /// <remarks>Uses the XmlElement instance non property constructor overload.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlSummaryDefinition>? GetControlSummaryDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetControlSummaryDefinitionFromElement);

    /// <summary>
    /// Attempts to extracts a <see cref="ControlSummaryDefinition"/> instance from a parent <see cref="XmlElement"/> instance.
    /// </summary>
    /// <param name="xmlElement">The parent <see cref="XmlElement"/> to extract from.</param>
    /// <param name="propertyName">The property name to look for.</param>
    /// <param name="defaultPrefix">Optional default namespace prefix information.</param>
    /// <param name="nsmgr">Optional namespace manager.</param>
    /// <returns>A <see cref="ControlSummaryDefinition"/> instance, or null parameter.</returns>
    /// <remarks>Uses the XmlElement instance non property constructor overload.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlSummaryDefinition>? TryGetControlSummaryDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetControlSummaryDefinitionFromElement);
}
