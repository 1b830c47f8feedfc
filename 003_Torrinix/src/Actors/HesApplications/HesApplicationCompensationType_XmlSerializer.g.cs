using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// XML serialization extensions for HesApplicationCompensationType.
/// </summary>
public static class HesApplicationCompensationTypeXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationCompensationType GetHesApplicationCompensationTypeFromElement(this XmlElement element)
        => element.GetStringEnumFromElement<HesApplicationCompensationType>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationCompensationType GetHesApplicationCompensationTypeFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumFromElement<HesApplicationCompensationType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationCompensationType? TryGetHesApplicationCompensationTypeFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumFromElement<HesApplicationCompensationType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationCompensationType> GetHesApplicationCompensationTypeArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromElement<HesApplicationCompensationType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationCompensationType> TryGetHesApplicationCompensationTypeArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumArrayFromElement<HesApplicationCompensationType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationCompensationType GetHesApplicationCompensationTypeFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumFromAttribute<HesApplicationCompensationType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationCompensationType? TryGetHesApplicationCompensationTypeFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumFromAttribute<HesApplicationCompensationType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationCompensationType> GetHesApplicationCompensationTypeArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromAttribute<HesApplicationCompensationType>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationCompensationType> TryGetHesApplicationCompensationTypeArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumArrayFromAttribute<HesApplicationCompensationType>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
