using System.CodeDom.Compiler;
using System.Collections.Frozen;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Configuration;

[GeneratedCode("Torrinix.Graph", "8.1.0.1")]
public static class ConfigurableApplicationXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurableApplication GetConfigurableApplicationFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return new ConfigurableApplication(xmlElement, defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurableApplication GetConfigurableApplicationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager(), GetConfigurableApplicationFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ConfigurableApplication? TryGetConfigurableApplicationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager(), GetConfigurableApplicationFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurableApplication> GetConfigurableApplicationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager(), GetConfigurableApplicationFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ConfigurableApplication>? TryGetConfigurableApplicationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager(), GetConfigurableApplicationFromElement);
    }
}
