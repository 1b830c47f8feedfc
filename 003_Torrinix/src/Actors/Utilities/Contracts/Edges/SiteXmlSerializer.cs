/*
 * These extension methods on XmlElement build Site records from XML. Each method first replaces a
 * null prefix with "ns" and a null namespace manager with one that binds "ns" to
 * "urn:ieee:std:2030.5:ns". It then either constructs the Site directly or hands a named child
 * lookup to a shared Get, TryGet or array helper, with GetSiteFromElement as the per-element
 * reader. Because the prefix and manager are settled before delegating, the nested reads receive
 * them as non-null values and share one manager instead of building a new one per element.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Utilities.Contracts.Edges;

/// <summary>
/// A caller may pass both optional arguments, only one, or neither; only the missing ones are
/// filled in.
/// </summary>
public static class SiteXmlSerializer
{
  /// <remarks>
  /// Most implementations should use  [MethodImpl( MethodImplOptions.AggressiveInlining )].
  /// </remarks>
  [MethodImpl( MethodImplOptions.AggressiveInlining )]
  public static Site GetSiteFromElement( this XmlElement xmlElement
                                             , string? defaultPrefix = null
                                             , XmlNamespaceManager? nsmgr = null )
  {
    // The default prefix is the same "ns" that the default manager binds on the next line, so
    // lookups using it resolve to the 2030.5 namespace.
    defaultPrefix ??= "ns";

    // The default manager is built only when none was passed, so a caller-supplied manager and its
    // bindings are used as they are.
    nsmgr ??= xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" );

    // The Site constructor reads the base fields before the two date elements.
    return new Site( xmlElement, defaultPrefix, nsmgr );
  }

  /// <remarks>
  /// Most implementations should use  [MethodImpl( MethodImplOptions.AggressiveInlining )].
  /// </remarks>
  [MethodImpl( MethodImplOptions.AggressiveInlining )]
  public static Site GetSiteFromElement( this XmlElement xmlElement
                                             , string propertyName
                                             , string? defaultPrefix = null
                                             , XmlNamespaceManager? nsmgr = null )
  {
    defaultPrefix ??= "ns";

    nsmgr ??= xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" );

    // The named child is found by GetObjectFromElement, which calls GetSiteFromElement on it with
    // the prefix and manager resolved above.
    return xmlElement.GetObjectFromElement( propertyName, defaultPrefix, nsmgr, GetSiteFromElement );
  }

  /// <remarks>
  /// Most implementations should use  [MethodImpl( MethodImplOptions.AggressiveInlining )].
  /// </remarks>
  [MethodImpl( MethodImplOptions.AggressiveInlining )]
  public static Site TryGetSiteFromElement( this XmlElement xmlElement
                                             , string propertyName
                                             , string? defaultPrefix = null
                                             , XmlNamespaceManager? nsmgr = null )
  {
    defaultPrefix ??= "ns";

    nsmgr ??= xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" );

    // This is the same lookup as the named Get overload, except that the Try helper decides the
    // result when the child is absent.
    return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix, nsmgr, GetSiteFromElement );
  }

  #region Array Support

  /// <remarks>
  /// Most implementations should use  [MethodImpl( MethodImplOptions.AggressiveInlining )].
  /// </remarks>
  [MethodImpl( MethodImplOptions.AggressiveInlining )]
  public static IReadOnlyList<Site> GetSiteArrayFromElement( this XmlElement xmlElement
                                                                 , string propertyName
                                                                 , string? defaultPrefix = null
                                                                 , XmlNamespaceManager? nsmgr = null )
  {
    defaultPrefix ??= "ns";

    nsmgr ??= xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" );

    // Each matching child is read with GetSiteFromElement, and all of them share the one manager
    // resolved above.
    return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix, nsmgr, GetSiteFromElement );
  }

  /// <remarks>
  /// Most implementations should use  [MethodImpl( MethodImplOptions.AggressiveInlining )].
  /// </remarks>
  [MethodImpl( MethodImplOptions.AggressiveInlining )]
  public static IReadOnlyList<Site> TryGetSiteArrayFromElement( this XmlElement xmlElement
                                                                    , string propertyName
                                                                    , string? defaultPrefix = null
                                                                    , XmlNamespaceManager? nsmgr = null )
  {
    defaultPrefix ??= "ns";

    nsmgr ??= xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" );

    // This is the Try counterpart of the array read; what happens when the named child is absent
    // is decided by TryGetObjectArrayFromElement.
    return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix, nsmgr, GetSiteFromElement );
  }
  #endregion
}
