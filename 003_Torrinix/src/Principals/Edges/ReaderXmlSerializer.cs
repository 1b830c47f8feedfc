/*
 * Extension methods that build Reader records from XmlElement nodes. When the caller omits them,
 * each method uses the prefix ns and a manager from DefaultNamespaceManager for ns and
 * urn:ieee:std:2030.5:ns, then passes them to the Reader constructor or, for named children and
 * arrays, to generic helpers with GetReaderFromElement as the factory.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.Edges;

public static class ReaderXmlSerializer
{
    #region constructTypeFromXml

    // GetReader function
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Reader GetReaderFromElement(this XmlElement xmlElement, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // The fallback manager is always built for the fixed prefix ns, whatever defaultPrefix
        // holds, so a caller choosing another prefix should also pass an nsmgr that binds it.
        return new Reader(xmlElement, // Caller's XmlElement
            defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"));
    }
    #endregion

    #region XmlElementFunctions
    #region Extension methods for JsonElement XmlElement

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Reader GetReaderFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Defaults are resolved here once and handed to GetObjectFromElement, which uses
        // GetReaderFromElement to turn the matched child into a Reader.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? @"ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetReaderFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Reader TryGetReaderFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Try form; TryGetObjectFromElement decides the result when the named child is absent.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? @"ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetReaderFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Reader> GetReaderArrayFromElement(
        this XmlElement xmlElement, string propertyName,  string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // For arrays, the same resolved prefix and manager serve every item that
        // GetReaderFromElement converts.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? @"ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetReaderFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Reader> TryGetReaderArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Try form for arrays, with the same prefix and manager fallbacks as the other methods.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? @"ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetReaderFromElement);
    }
    #endregion

    #endregion XmlElement
}
