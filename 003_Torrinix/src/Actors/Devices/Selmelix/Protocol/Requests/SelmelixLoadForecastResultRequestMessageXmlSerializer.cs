/*
 * Extension methods that parse SelmelixLoadForecastResultRequestMessage from an XmlElement: from
 * the element itself, from a named child, or from a list of named children. Each overload fills a
 * missing prefix with ns and a missing namespace manager with one from DefaultNamespaceManager
 * that maps ns to urn:ieee:std:2030.5:ns. Each then funnels into the single-element method, which
 * calls the message's XML constructor.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// XML serialization extension methods for <see cref="SelmelixLoadForecastResultRequestMessage"/>.
/// </summary>
public static class SelmelixLoadForecastResultRequestMessageXmlSerializer
{
    /// <summary>
    /// An explicit prefix or manager overrides its default independently. Passing only a custom
    /// prefix still pairs it with the manager that DefaultNamespaceManager gives for ns.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixLoadForecastResultRequestMessage? GetSelmelixLoadForecastResultRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Locates the named child through GetObjectFromElement and parses it with the element overload
    /// above, using the resolved prefix and manager.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixLoadForecastResultRequestMessage? GetSelmelixLoadForecastResultRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixLoadForecastResultRequestMessageFromElement);


    /// <summary>
    /// Nullable counterpart. When null is returned is decided by TryGetObjectFromElement.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SelmelixLoadForecastResultRequestMessage? TryGetSelmelixLoadForecastResultRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixLoadForecastResultRequestMessageFromElement);


    /// <summary>
    /// Parses every item that GetObjectArrayFromElement finds under the name, using the same
    /// element overload.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<SelmelixLoadForecastResultRequestMessage?> GetSelmelixLoadForecastResultRequestMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixLoadForecastResultRequestMessageFromElement);

    /// <summary>
    /// Nullable counterpart that goes through TryGetObjectArrayFromElement.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<SelmelixLoadForecastResultRequestMessage?>? TryGetSelmelixLoadForecastResultRequestMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixLoadForecastResultRequestMessageFromElement);
}
