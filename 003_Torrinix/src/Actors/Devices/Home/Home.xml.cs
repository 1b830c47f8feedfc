/*
 * Turns IEEE 2030.5 XML elements into Home objects through extension methods on XmlElement. Each
 * overload sets the prefix to "ns" when none is given. When no namespace manager is supplied, it
 * builds one that binds "ns" to urn:ieee:std:2030.5:ns, so leaving out both arguments keeps the
 * prefix and the manager consistent. The property-name variants pass the child lookup to shared
 * element helpers and give them GetHomeFromElement as the builder for each element.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Home;

public static class HomeXmlSerializer
{
    /// <summary>
    /// Builds the Home from the element itself. The fallback manager is created only when nsmgr is
    /// null, so a caller reading many elements can pass one manager instead of getting a new one on
    /// each call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Home GetHomeFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new Home(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Home GetHomeFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHomeFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Home TryGetHomeFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHomeFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Home> GetHomeArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHomeFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Home> TryGetHomeArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHomeFromElement);
}
