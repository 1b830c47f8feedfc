/*
 * Builds ValidUser edges from XmlElement nodes in the IEEE 2030.5 namespace. Each method applies
 * the same defaults before it delegates: a null prefix becomes "ns", and a missing namespace
 * manager is created by DefaultNamespaceManager for the 2030.5 URN. The single-element
 * GetValidUserFromElement is then handed as the factory to the shared property and array helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.Edges;

public static class ValidUserXmlSerializer
{
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static ValidUser GetValidUserFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        // A fresh namespace manager is built per call when none is given; it binds the prefix in use
        // to the 2030.5 namespace.
        return new ValidUser( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns" ) );
    }

    /// <summary>
    /// Given a property name such as "role" and no prefix or manager, this resolves prefix "ns" and
    /// a new manager. It then passes "role" to GetObjectFromElement with GetValidUserFromElement as
    /// the decoder.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static ValidUser GetValidUserFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns" ), GetValidUserFromElement );
    }

    /// <summary>
    /// It uses the same defaults as the overload above and differs only in returning a nullable
    /// type, so callers must handle null.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static ValidUser? TryGetValidUserFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns" ), GetValidUserFromElement );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<ValidUser> GetValidUserArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns" ), GetValidUserFromElement );
    }

    /// <summary>
    /// The list type is nullable, unlike GetValidUserArrayFromElement, so callers should test the
    /// result for null before they index into it.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<ValidUser>? TryGetValidUserArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns" ), GetValidUserFromElement );
    }
}
