/*
 * Reads HomeConfiguration records from IEEE 2030.5 XML through extension methods on XmlElement, in
 * the same shape as the Home XML readers. Each overload defaults the prefix to "ns". If no
 * namespace manager is supplied, it builds one that maps "ns" to urn:ieee:std:2030.5:ns. It then
 * calls the record's internal XML constructor, either directly or through the shared element
 * helpers.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Home;

public static class HomeConfigurationXmlSerializer
{
    /// <summary>
    /// Passes the resolved prefix and manager to the constructor, which uses them for every child
    /// lookup, including those of the ComponentConfiguration base.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeConfiguration GetHomeConfigurationFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new HomeConfiguration(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// A custom prefix resolves only if it is bound in the nsmgr the caller passes, because the
    /// fallback manager binds only "ns".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeConfiguration GetHomeConfigurationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHomeConfigurationFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeConfiguration TryGetHomeConfigurationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHomeConfigurationFromElement);

    /// <summary>
    /// The fallback manager is created once per call and handed to the array helper together with
    /// the builder.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HomeConfiguration> GetHomeConfigurationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHomeConfigurationFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HomeConfiguration> TryGetHomeConfigurationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHomeConfigurationFromElement);
}
