/*
 * Creates HesApplicationInstallationHeartbeatRequest from XmlElement nodes through extension
 * methods. A missing prefix becomes "ns" and a missing namespace manager becomes the element's
 * DefaultNamespaceManager. The element overload then calls the record's internal XML constructor,
 * which reads the base request fields and then the "data" timestamp. The named and array overloads
 * hand that overload to the shared element helpers as the parser for each node.
 */
namespace Torrinix.Actors.HesApplications;

using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

public static class HesApplicationInstallationHeartbeatRequestXmlSerializer
{
    /// <summary>
    /// The defaults are applied on every call, so a caller may pass null for either parameter and
    /// the constructor still receives values.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationHeartbeatRequest GetHesApplicationInstallationHeartbeatRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)    
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationHeartbeatRequest GetHesApplicationInstallationHeartbeatRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)    
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHesApplicationInstallationHeartbeatRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationHeartbeatRequest? TryGetHesApplicationInstallationHeartbeatRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)    
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHesApplicationInstallationHeartbeatRequestFromElement);

    /// <summary>
    /// Unlike the ControlsSummaryFilter XML array methods, this one declares non-nullable elements.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationHeartbeatRequest> GetHesApplicationInstallationHeartbeatRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)    
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHesApplicationInstallationHeartbeatRequestFromElement);

    /// <summary>
    /// The list is declared nullable; its elements are not.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationHeartbeatRequest>? TryGetHesApplicationInstallationHeartbeatRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)    
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHesApplicationInstallationHeartbeatRequestFromElement);
}
