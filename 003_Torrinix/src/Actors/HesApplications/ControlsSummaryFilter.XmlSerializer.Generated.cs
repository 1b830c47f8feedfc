/*
 * Builds ControlsSummaryFilter values from XmlElement nodes through extension methods. Each
 * overload replaces an absent prefix with "ns" and an absent namespace manager with the element's
 * DefaultNamespaceManager. It then either calls the type's XML constructor directly or passes the
 * element-level overload as a delegate to the shared element helpers, so every path ends in that
 * constructor.
 */
namespace Torrinix.Actors.HesApplications;

using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

public static class ControlsSummaryFilterXmlSerializer
{
    /// <summary>
    /// Both defaults are resolved here, so the constructor always receives a non-null prefix and
    /// manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlsSummaryFilter GetControlsSummaryFilterFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)    
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlsSummaryFilter GetControlsSummaryFilterFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)    
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetControlsSummaryFilterFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlsSummaryFilter? TryGetControlsSummaryFilterFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)    
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetControlsSummaryFilterFromElement);

    /// <summary>
    /// The returned list's elements are typed nullable here, while the matching JSON array methods
    /// declare non-nullable elements.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlsSummaryFilter?> GetControlsSummaryFilterArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)    
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetControlsSummaryFilterFromElement);

    /// <summary>
    /// The list itself is declared nullable as well as its elements.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlsSummaryFilter?>? TryGetControlsSummaryFilterArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)    
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetControlsSummaryFilterFromElement);
}
