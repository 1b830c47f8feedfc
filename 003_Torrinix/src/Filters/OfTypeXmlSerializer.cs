/*
 * Reads OfType values from XML elements. Each overload first fills in defaults, turning a null
 * prefix into "ns" and a null manager into one from DefaultNamespaceManager that maps ns to the
 * IEEE 2030.5 namespace URI. The element-only overload calls the OfType constructor. The
 * named-child and array overloads give that overload to the generic object helpers to convert each
 * matching element. This is also the OfType branch of the Condition dispatcher, which reaches it
 * with a manager that may be null.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Torrinix.Filters 
{
public static class OfTypeXmlSerializer
{
    /// <summary>
    /// Supplying a manager avoids a DefaultNamespaceManager call on every read; a supplied manager
    /// is used as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OfType GetOfTypeFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OfType GetOfTypeFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement!.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetOfTypeFromElement!);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OfType TryGetOfTypeFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement!.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetOfTypeFromElement!);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OfType> GetOfTypeArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement!.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetOfTypeFromElement!);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<OfType> TryGetOfTypeArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement!.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetOfTypeFromElement!);
}

} // end of namespace Torrinix.Filters
