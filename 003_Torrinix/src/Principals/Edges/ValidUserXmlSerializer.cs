/*
 * Extension methods that build ValidUser records from XmlElement nodes. Each method replaces a
 * missing prefix with ns and a missing manager with one from DefaultNamespaceManager for ns and
 * urn:ieee:std:2030.5:ns, then calls the ValidUser constructor or a generic helper that receives
 * GetValidUserFromElement as its factory.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.Edges;

public static class ValidUserXmlSerializer
{
    #region constructTypeFromXml

    // GetValidUser function
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ValidUser GetValidUserFromElement(this XmlElement xmlElement, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // The fallback manager is built for prefix ns regardless of defaultPrefix, so a different
        // prefix needs a caller-supplied nsmgr that binds it.
        return new ValidUser(xmlElement, // Caller's XmlElement
            defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"));
    }
    #endregion

    #region XmlElementFunctions
    #region Extension methods for JsonElement XmlElement

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ValidUser GetValidUserFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // DefaultNamespaceManager runs on every call where nsmgr is null, so callers making many
        // lookups can pass one shared manager instead.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? @"ns", 
            nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetValidUserFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ValidUser TryGetValidUserFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Try form; TryGetObjectFromElement decides what is returned when the named child is
        // missing.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? @"ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetValidUserFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ValidUser> GetValidUserArrayFromElement(
        this XmlElement xmlElement, string propertyName,  string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Every item in the array is converted with GetValidUserFromElement using the same
        // resolved prefix and manager.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? @"ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetValidUserFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ValidUser> TryGetValidUserArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Try form for arrays, with the same prefix and manager fallbacks as the other methods.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? @"ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetValidUserFromElement);
    }
    #endregion

    #endregion XmlElement
}
