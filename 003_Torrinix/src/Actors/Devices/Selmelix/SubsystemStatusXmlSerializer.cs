using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Defines extension methods for Xml Serialization for the <see cref="SubsystemStatus"/> type.
/// </summary>
public static class SubsystemStatusXmlSerializer
{
    #region For XmlElement

    /// <summary>
    /// Gets a value of type <see cref="SubsystemStatus"/> from the Xml element.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> to be parsed into a <see cref="SubsystemStatus"/>.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to resolve namespaces.</param>
    /// <returns>A <see cref="SubsystemStatus"/> value that was parsed from the <paramref name="xmlElement"/>.</returns>
    /// <exception cref="XmlException">If <paramref name="xmlElement"/> did not conform to the IEEE schema for <see cref="SubsystemStatus"/>.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SubsystemStatus GetSubsystemStatusFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Gets a value of type <see cref="SubsystemStatus"/> from the Xml element, regardless of whether that element was of type <see cref="SubsystemStatus"/> or of a derived type.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> to be parsed into a <see cref="SubsystemStatus"/>.</param>
    /// <param name="propertyName">The name of the property to look for, within the <paramref name="xmlElement" />.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to resolve namespaces.</param>
    /// <returns>A <see cref="SubsystemStatus"/> value that was parsed from the <paramref name="xmlElement"/>.</returns>
    /// <exception cref="XmlException">If <paramref name="xmlElement"/> did not conform to the IEEE schema for <see cref="SubsystemStatus"/>.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SubsystemStatus GetSubsystemStatusFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSubsystemStatusFromElement);

    /// <summary>
    /// Attempts to get a value of type <see cref="SubsystemStatus"/> from a container element with the given <paramref name="propertyName"/>. If the property is not found,
    /// <see langword="null"/> is returned.
    /// </summary>
    /// <inheritdoc cref="GetSubsystemStatusFromElement(XmlElement,string,string,XmlNamespaceManager)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SubsystemStatus? TryGetSubsystemStatusFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSubsystemStatusFromElement);

    /// <summary>
    /// Gets a list value of type <see cref="SubsystemStatus"/> from a container element with the given <paramref name="propertyName"/>.
    /// If the property is not found, an empty list is returned.
    /// </summary>
    /// <inheritdoc cref="GetSubsystemStatusFromElement(XmlElement,string,string,XmlNamespaceManager)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SubsystemStatus> GetSubsystemStatusArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSubsystemStatusFromElement);

    /// <summary>
    /// Attempts to get a value of type <see cref="SubsystemStatus"/> from a container element with the given <paramref name="propertyName"/>. If the property is not found,
    /// an empty array is returned.
    /// </summary>
    /// <inheritdoc cref="GetSubsystemStatusFromElement(XmlElement,string,string,XmlNamespaceManager)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SubsystemStatus> TryGetSubsystemStatusArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSubsystemStatusFromElement);

    #endregion
}
