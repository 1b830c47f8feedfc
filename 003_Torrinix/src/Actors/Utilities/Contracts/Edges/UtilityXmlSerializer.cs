/*
 * These extension methods on XmlElement read Utility records from XML and follow the same pattern
 * as the Site reader. Each one fills a null prefix with "ns" and a null namespace manager with one
 * that maps "ns" to "urn:ieee:std:2030.5:ns". It then either calls the Utility XML constructor
 * directly or passes GetUtilityFromElement to a shared helper for a named child, a Try lookup, or
 * an array. Resolving the defaults up front means the per-element callbacks always receive a
 * prefix and a manager, and every item in an array is read with the same manager.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Utilities.Contracts.Edges;

/// <summary>
/// Both optional arguments are independent; a non-null value for either one is kept as given.
/// </summary>
public static class UtilityXmlSerializer
{
  /// <remarks>
  /// Most implementations should use  [MethodImpl( MethodImplOptions.AggressiveInlining )].
  /// </remarks>
  [MethodImpl( MethodImplOptions.AggressiveInlining )]
  public static Utility GetUtilityFromElement( this XmlElement xmlElement
                                             , string? defaultPrefix = null
                                             , XmlNamespaceManager? nsmgr = null )
  {
    // This "ns" matches the prefix bound by the default manager below, so qualified lookups land
    // in the 2030.5 namespace.
    defaultPrefix ??= "ns";

    // A manager is created only when the caller passes none, so caller-supplied namespace bindings
    // are never replaced.
    nsmgr ??= xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" );

    // The Utility XML constructor receives the resolved prefix and manager unchanged.
    return new Utility( xmlElement, defaultPrefix, nsmgr );
  }

  /// <remarks>
  /// Most implementations should use  [MethodImpl( MethodImplOptions.AggressiveInlining )].
  /// </remarks>
  [MethodImpl( MethodImplOptions.AggressiveInlining )]
  public static Utility GetUtilityFromElement( this XmlElement xmlElement
                                             , string propertyName
                                             , string? defaultPrefix = null
                                             , XmlNamespaceManager? nsmgr = null )
  {
    defaultPrefix ??= "ns";

    nsmgr ??= xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" );

    // The child named by propertyName is located by GetObjectFromElement and handed to
    // GetUtilityFromElement with the already-resolved prefix and manager.
    return xmlElement.GetObjectFromElement( propertyName, defaultPrefix, nsmgr, GetUtilityFromElement );
  }

  /// <remarks>
  /// Most implementations should use  [MethodImpl( MethodImplOptions.AggressiveInlining )].
  /// </remarks>
  [MethodImpl( MethodImplOptions.AggressiveInlining )]
  public static Utility TryGetUtilityFromElement( this XmlElement xmlElement
                                                , string propertyName
                                                , string? defaultPrefix = null
                                                , XmlNamespaceManager? nsmgr = null )
  {
    defaultPrefix ??= "ns";

    nsmgr ??= xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" );

    // This matches the named Get overload except for the Try helper, whose rules govern a missing
    // child.
    return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix, nsmgr, GetUtilityFromElement );
  }

  #region Array Support

  /// <remarks>
  /// Most implementations should use  [MethodImpl( MethodImplOptions.AggressiveInlining )].
  /// </remarks>
  [MethodImpl( MethodImplOptions.AggressiveInlining )]
  public static IReadOnlyList<Utility> GetUtilityArrayFromElement( this XmlElement xmlElement
                                                                 , string propertyName
                                                                 , string? defaultPrefix = null
                                                                 , XmlNamespaceManager? nsmgr = null )
  {
    defaultPrefix ??= "ns";

    nsmgr ??= xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" );

    // Every matching child is converted by GetUtilityFromElement, and the results are returned as
    // a read-only list.
    return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix, nsmgr, GetUtilityFromElement );
  }

  /// <remarks>
  /// Most implementations should use  [MethodImpl( MethodImplOptions.AggressiveInlining )].
  /// </remarks>
  [MethodImpl( MethodImplOptions.AggressiveInlining )]
  public static IReadOnlyList<Utility> TryGetUtilityArrayFromElement( this XmlElement xmlElement
                                                                    , string propertyName
                                                                    , string? defaultPrefix = null
                                                                    , XmlNamespaceManager? nsmgr = null )
  {
    defaultPrefix ??= "ns";

    nsmgr ??= xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" );

    // This is the Try form of the array read; an absent property is handled by
    // TryGetObjectArrayFromElement, not here.
    return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix, nsmgr, GetUtilityFromElement );
  }
  #endregion
}
