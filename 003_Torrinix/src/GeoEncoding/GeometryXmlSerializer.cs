using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
// ReSharper disable UnusedType.Global
// ReSharper disable UnusedMember.Global
// ReSharper disable MemberCanBePrivate.Global

namespace Torrinix.GeoEncoding;

/// <summary>
/// Access to serializers for <see cref="Geometry"/>.
/// </summary>
public static class GeometryXmlSerializer
{
    /// <summary>
    /// Constructs a <see cref="Geometry"/> from the specified values.
    /// </summary>
    public static Geometry GetGeometryFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetGeometryTypeFromElement(
            "type",
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(
                defaultPrefix ?? "ns")) switch
            {
                GeometryType.Point => xmlElement.GetPointFromElement(
                    defaultPrefix ?? "ns",
                    nsmgr),
                GeometryType.GeometryCollection => xmlElement.GetGeometryCollectionsFromElement(
                    defaultPrefix ?? "ns",
                    nsmgr),
                _ => throw new JsonException(
                    $"Invalid virtual discriminator: '{xmlElement.GetGeometryTypeFromElement("type", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"))}'."
                )
            };

    /// <summary>
    /// Gets the <see cref="Geometry"/> property, or throws if the element is not found.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Geometry GetGeometryFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetGeometryFromElement);

    /// <summary>
    /// Attempts to get the <see cref="Geometry"/> property, or returns null if the element is not found.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Geometry? TryGetGeometryFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetGeometryFromElement);

    /// <summary>
    /// Gets the <see cref="Geometry"/> property, or throws if the element is not found.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Geometry> GetGeometryArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetGeometryFromElement);

    /// <summary>
    /// Attempts to get the <see cref="Geometry"/> property, or returns null if the element is not found.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Geometry>? TryGetGeometryArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetGeometryFromElement);
}
