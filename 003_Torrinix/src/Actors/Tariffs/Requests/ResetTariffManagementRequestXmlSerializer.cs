/*
 * Extension methods on XmlElement that build ResetTariffManagementRequest values. Every overload
 * first replaces a null prefix with "ns" and a null manager with
 * xmlElement.DefaultNamespaceManager(). The element-only overload then calls the internal
 * XmlElement constructor. The remaining overloads pass that overload to generic helpers that find
 * a named child or a list of children, so one request is always parsed the same way.
 */
#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
namespace Torrinix.Actors.Tariffs.Requests;
/// <summary>
/// Default System.Xml.Serialization serializer for ResetTariffManagementRequest
/// </summary>
public static class ResetTariffManagementRequestXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetTariffManagementRequest GetResetTariffManagementRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetTariffManagementRequest GetResetTariffManagementRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetResetTariffManagementRequestFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetTariffManagementRequest TryGetResetTariffManagementRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetResetTariffManagementRequestFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetTariffManagementRequest> GetResetTariffManagementRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetResetTariffManagementRequestFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetTariffManagementRequest> TryGetResetTariffManagementRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetResetTariffManagementRequestFromElement);
}
