using System.CodeDom.Compiler;
using System.Collections.Frozen;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Configuration;

[GeneratedCode("Torrinix.Graph", "8.1.0.1")]
public static class HesApplicationTypeXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationType GetHesApplicationTypeFromElement(this XmlElement element)
    {
        return element.GetStringEnumFromElement<HesApplicationType>();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationType GetHesApplicationTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumFromElement<HesApplicationType>(propertyName, defaultPrefix ?? "ns",nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationType? TryGetHesApplicationTypeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumFromElement<HesApplicationType>(propertyName, defaultPrefix ?? "ns",nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationType> GetHesApplicationTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumArrayFromElement<HesApplicationType>(propertyName, defaultPrefix ?? "ns",nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationType>? TryGetHesApplicationTypeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumArrayFromElement<HesApplicationType>(propertyName, defaultPrefix ?? "ns",nsmgr);
    }
	
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationType GetHesApplicationTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumFromAttribute<HesApplicationType>(propertyName, defaultPrefix ?? "ns",nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationType? TryGetHesApplicationTypeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumFromAttribute<HesApplicationType>(propertyName, defaultPrefix ?? "ns",nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationType> GetHesApplicationTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.GetStringEnumArrayFromAttribute<HesApplicationType>(propertyName, defaultPrefix ?? "ns",nsmgr);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationType>? TryGetHesApplicationTypeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        return element.TryGetStringEnumArrayFromAttribute<HesApplicationType>(propertyName, defaultPrefix ?? "ns",nsmgr);
    }
}
