/*
 * Extension methods that read ResourceToken records, singly or as lists, from XmlElement nodes.
 * Each member substitutes prefix "ns" and a DefaultNamespaceManager for "ns" and
 * urn:ieee:std:2030.5:ns when the caller passes none. It then either calls the internal XmlElement
 * constructor or passes GetResourceTokenFromElement as the per-element parser to an
 * XmlSerializationExtensions helper.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Graph;

public static class ResourceTokenXmlSerializer
{

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResourceToken GetResourceTokenFromElement(this XmlElement xmlElement, 
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // Every member requests the manager for prefix "ns", whatever defaultPrefix is. A caller
        // using a different prefix should therefore supply an nsmgr that binds it to the
        // namespace.
        return new (xmlElement, defaultPrefix ?? "ns", 
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResourceToken GetResourceTokenFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // The element-only overload serves as the parser for the child named propertyName, so
        // nested tokens go through the same constructor.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetResourceTokenFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResourceToken? TryGetResourceTokenFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetResourceTokenFromElement);
    }

    /// <summary>
    /// Deserializes the named property of a <see cref="XmlElement"/> into a list of <see cref="ResourceToken">ResourceToken</see> objects.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> instance to parse.</param>
    /// <returns>
    /// A read-only list of <see cref="ResourceToken">ResourceToken</see> objects.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResourceToken>? GetResourceTokenArrayFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // Despite the Get name, this list is declared nullable, like the Try form below; only the
        // Try form allows null entries.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetResourceTokenFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResourceToken?>? TryGetResourceTokenArrayFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetResourceTokenFromElement);
    }
    
}
