/*
 * Builds Administrator edges from XmlElement nodes in the IEEE 2030.5 namespace. Every method
 * fills in the same defaults before it delegates: a null prefix becomes "ns", and a null namespace
 * manager is replaced by one from DefaultNamespaceManager for the 2030.5 URN. The single-element
 * GetAdministratorFromElement then acts as the factory for the shared property and array helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.Edges;

public static class AdministratorXmlSerializer
{
    /// <summary>
    /// Called with only the element, it uses prefix "ns" and a newly built manager, so a bare
    /// element decodes with no setup; an XmlException from the constructor reaches the caller.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static Administrator GetAdministratorFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        // A manager passed by the caller is used as is, and the ?? operator then builds no
        // default. When none is passed, a new one is created on each call, so code that decodes
        // many elements can pass one in and reuse it.
        return new Administrator( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ) );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static Administrator GetAdministratorFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetAdministratorFromElement );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static Administrator? TryGetAdministratorFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetAdministratorFromElement );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<Administrator> GetAdministratorArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetAdministratorFromElement );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<Administrator>? TryGetAdministratorArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetAdministratorFromElement );
    }
}
