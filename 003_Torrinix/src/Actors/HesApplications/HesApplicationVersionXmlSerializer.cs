/*
 * Extension methods that turn an XmlElement into HesApplicationVersion objects, singly, from a
 * named child, or as arrays. When the caller supplies no prefix or namespace manager, each falls
 * back to the prefix "ns" and a manager from DefaultNamespaceManager that pairs "ns" with the
 * urn:ieee:std:2030.5:ns namespace, then either calls the type's XML constructor directly or
 * passes the first overload as a delegate to the generic element helpers.
 */
namespace Torrinix.Actors.HesApplications;

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// Provides serialization helpers for <see cref="HesApplicationVersion"/>.
/// </summary>
public static class HesApplicationVersionXmlSerializer
{
    /// <summary>
    /// Because ?? evaluates its right side only when the left is null, a namespace manager is built
    /// only when none is passed; a manager the caller passes is used with its bindings as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationVersion GetHesApplicationVersionFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        new(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The resolved prefix and manager are handed to the generic helper together with the first
    /// overload, which serves as the reader for the matched child element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationVersion GetHesApplicationVersionFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationVersionFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationVersion? TryGetHesApplicationVersionFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationVersionFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationVersion> GetHesApplicationVersionArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationVersionFromElement);

    /// <summary>
    /// Unlike the method above it returns a nullable list, leaving what happens when the property
    /// is missing to TryGetObjectArrayFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationVersion>? TryGetHesApplicationVersionArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationVersionFromElement);
}
