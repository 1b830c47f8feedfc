using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.GeoEncoding;

/// <summary>
/// Access to serializers for <see cref="Point"/>.
/// </summary>
public static class PointXmlSerializer
{
    /// <summary>
    /// Constructs a <see cref="Point"/> from the specified values.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Point GetPointFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new Point(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Gets the <see cref="Point"/> property, or throws if the element is not found.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Point GetPointFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetPointFromElement);

    /// <summary>
    /// Attempts to get the <see cref="Point"/> property, or returns null if the element is not found.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Point? TryGetPointFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetPointFromElement);

    /// <summary>
    /// Gets the <see cref="Point"/> property, or throws if the element is not found.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Point> GetPointArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetPointFromElement);

    /// <summary>
    /// Attempts to get the <see cref="Point"/> property, or returns null if the element is not found.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Point>? TryGetPointArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetPointFromElement);
}
