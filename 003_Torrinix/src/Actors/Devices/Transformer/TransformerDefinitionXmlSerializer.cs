/*
 * Extension methods that read TransformerDefinition records, singly or as lists, from an
 * XmlElement. Each one fills in missing optional arguments before doing anything else. The
 * element-only overload calls the internal XML constructor, and the others pass it as the factory
 * to shared helpers.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Transformer;

public static class TransformerDefinitionXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TransformerDefinition GetTransformerDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // A null prefix becomes ns and a null manager becomes the element's default manager, so
        // the constructor always gets non-null values. For example, a call with no optional
        // arguments passes ns and xmlElement.DefaultNamespaceManager().
        return new TransformerDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TransformerDefinition GetTransformerDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // In this overload propertyName must be non-null, while the TryGet and array forms accept
        // null. The resolved prefix and manager are handed to the helper together with the
        // factory.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(),  GetTransformerDefinitionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TransformerDefinition TryGetTransformerDefinitionFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetTransformerDefinitionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TransformerDefinition> GetTransformerDefinitionArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Get and TryGet array forms share one factory and one way of resolving defaults, and they
        // differ only in the helper they call.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetTransformerDefinitionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TransformerDefinition> TryGetTransformerDefinitionArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetTransformerDefinitionFromElement);
    }
}
