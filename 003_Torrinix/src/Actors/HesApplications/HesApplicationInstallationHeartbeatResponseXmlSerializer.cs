/*
 * Extension methods that build HesApplicationInstallationHeartbeatResponse objects from XML. The
 * first method constructs one directly from the given element. The overloads that take
 * propertyName locate a named child through the shared GetObject helpers and hand them that first
 * method as the factory. Every method replaces a null prefix with "ns", and a null namespace
 * manager with a default one made for the element.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

using Torrinix;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;

public static class HesApplicationInstallationHeartbeatResponseXmlSerializer
{
    /// <summary>
    /// The default namespace manager is always requested with prefix "ns", whatever defaultPrefix
    /// holds. A caller using another prefix must supply a manager that binds it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationHeartbeatResponse GetHesApplicationInstallationHeartbeatResponseFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => new(xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Resolves the prefix and manager before the lookup. The lookup helper therefore receives
    /// concrete values, never nulls, along with the element overload as its factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationHeartbeatResponse GetHesApplicationInstallationHeartbeatResponseFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
            GetHesApplicationInstallationHeartbeatResponseFromElement);

    /// <summary>
    /// Same lookup as the Get overload, but through TryGetObjectFromElement, which is why the
    /// result type is nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationHeartbeatResponse? TryGetHesApplicationInstallationHeartbeatResponseFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
            GetHesApplicationInstallationHeartbeatResponseFromElement);

    /// <summary>
    /// Passes the single-element factory, so items of the list are produced by the same constructor
    /// path as one element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationHeartbeatResponse> GetHesApplicationInstallationHeartbeatResponseArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
            GetHesApplicationInstallationHeartbeatResponseFromElement);

    /// <summary>
    /// Unlike the nullable single-object Try method, this returns a non-nullable list type.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationHeartbeatResponse> TryGetHesApplicationInstallationHeartbeatResponseArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
            GetHesApplicationInstallationHeartbeatResponseFromElement);
}
