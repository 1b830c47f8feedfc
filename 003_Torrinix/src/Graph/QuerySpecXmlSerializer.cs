/*
 * Extension methods that read QuerySpec records, singly or as lists, from XmlElement nodes. Each
 * member fills in the same defaults: prefix "ns", and a namespace manager from
 * DefaultNamespaceManager for "ns" and urn:ieee:std:2030.5:ns. It then either calls the internal
 * XmlElement constructor directly or passes GetQuerySpecFromElement as the per-element parser to
 * the matching XmlSerializationExtensions helper.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Graph;

public static class QuerySpecXmlSerializer
{

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static QuerySpec GetQuerySpecFromElement(this XmlElement xmlElement, 
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // Every member requests the default manager for prefix "ns", whatever defaultPrefix is. A
        // caller using another prefix should therefore pass an nsmgr that binds it.
        return new (xmlElement, defaultPrefix ?? "ns", 
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static QuerySpec GetQuerySpecFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // The element-only overload is handed over as the parser for the child named propertyName,
        // so nested and top-level QuerySpec elements go through the same constructor.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetQuerySpecFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static QuerySpec? TryGetQuerySpecFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetQuerySpecFromElement);
    }

    /// <summary>
    /// Deserializes the named property of a <see cref="XmlElement"/> into a list of <see cref="QuerySpec">QuerySpec</see> objects.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> instance to parse.</param>
    /// <returns>
    /// A read-only list of <see cref="QuerySpec">QuerySpec</see> objects.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<QuerySpec>? GetQuerySpecArrayFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // Despite the Get name, the list is declared nullable, like the Try form; the difference
        // is that the Try form also allows null entries.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetQuerySpecFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<QuerySpec?>? TryGetQuerySpecArrayFromElement(this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetQuerySpecFromElement);
    }
    
}
