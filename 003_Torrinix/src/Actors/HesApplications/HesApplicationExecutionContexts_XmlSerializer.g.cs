using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// XML serialization extensions for HesApplicationExecutionContexts.
/// </summary>
public static class HesApplicationExecutionContextsXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationExecutionContexts GetHesApplicationExecutionContextsFromElement(this XmlElement element)
        => element.GetStringEnumFromElement<HesApplicationExecutionContexts>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationExecutionContexts GetHesApplicationExecutionContextsFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumFromElement<HesApplicationExecutionContexts>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationExecutionContexts? TryGetHesApplicationExecutionContextsFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumFromElement<HesApplicationExecutionContexts>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationExecutionContexts> GetHesApplicationExecutionContextsArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromElement<HesApplicationExecutionContexts>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationExecutionContexts> TryGetHesApplicationExecutionContextsArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumArrayFromElement<HesApplicationExecutionContexts>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationExecutionContexts GetHesApplicationExecutionContextsFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumFromAttribute<HesApplicationExecutionContexts>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationExecutionContexts? TryGetHesApplicationExecutionContextsFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumFromAttribute<HesApplicationExecutionContexts>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationExecutionContexts> GetHesApplicationExecutionContextsArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromAttribute<HesApplicationExecutionContexts>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationExecutionContexts> TryGetHesApplicationExecutionContextsArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumArrayFromAttribute<HesApplicationExecutionContexts>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
