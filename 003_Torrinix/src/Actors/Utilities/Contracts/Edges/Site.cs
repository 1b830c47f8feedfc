/*
 * Site is an immutable record that extends EdgeIn with an effective start time and an optional
 * effective end time, and reads and writes itself as JSON and as XML. Values enter through the
 * public constructor, or through the internal JSON and XML constructors, each of which lets the
 * base read the shared edge fields first. Writing follows the same order: the base members go
 * first, then the two dates. SiteJsonSerializer adds JsonElement extension methods that route
 * every read, whether single, named or array, through GetSite and so through the JSON constructor.
 */
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Utilities.Contracts.Edges;

/// <summary>
/// The type name and namespace here are the same literals that ToXmlAsync writes by hand for the
/// enclosing element.
/// </summary>
[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Site" )]
public sealed record Site : EdgeIn, ISite
{
  /// <summary>
  /// This is a constant per type, identical for every Site instance, and it is serialized under the
  /// short key "r" in both formats.
  /// </summary>
  [JsonPropertyName( "r" )]
  [XmlElement( "r" )]
  public override string Relationship => "Actors/Utilities/Contracts/Site";

  /// <summary>
  /// Time at which the object's data stops being effective.
  /// </summary>
  [JsonPropertyName( "effectiveEndDate" )]
  [XmlElement( "effectiveEndDate" )]
  public DateTimeOffset? EffectiveEndDate { get; init; }

  /// <summary>
  /// Time at which the object's data became effective.
  /// </summary>
  [JsonPropertyName( "effectiveStartDate" )]
  [XmlElement( "effectiveStartDate" )]
  public DateTimeOffset EffectiveStartDate { get; init; }

  /// <summary>
  /// Only the start date is required; the end date stays null when it is omitted. The four
  /// identifying values are passed to the base constructor unchanged.
  /// </summary>
  public Site( DateTimeOffset effectiveStartDate
             , Guid id
             , string relatedPartitionKey
             , Guid sinkId
             , Guid vertexId
             , DateTimeOffset? effectiveEndDate = null )
  : base( id, relatedPartitionKey, sinkId, vertexId )
  {
    EffectiveEndDate = effectiveEndDate;

    EffectiveStartDate = effectiveStartDate;
  }

  /// <summary>
  /// The end date is read with the Try helper and the start date with the plain helper, which
  /// matches the nullable end property and the non-nullable start property.
  /// </summary>
  internal Site( JsonElement json )
    : base( json )
  {
    EffectiveEndDate = json.TryGetDateTimeOffset( "effectiveEndDate" );
    EffectiveStartDate = json.GetDateTimeOffset( "effectiveStartDate" );
  }

  /// <summary>
  /// Child element names are resolved with defaultPrefix through nsmgr. When a caller supplies
  /// neither, SiteXmlSerializer passes "ns" and a manager that binds it.
  /// </summary>
  internal Site( XmlElement xmlElement
                             , string defaultPrefix
                             , XmlNamespaceManager nsmgr )
    : base( xmlElement, defaultPrefix, nsmgr )
  {
    EffectiveEndDate = xmlElement.TryGetDateTimeOffsetFromElement( "effectiveEndDate", defaultPrefix, nsmgr );

    EffectiveStartDate = xmlElement.GetDateTimeOffsetFromElement( "effectiveStartDate", defaultPrefix, nsmgr );
  }

  #region Json
  /// <summary>
  /// The method itself opens and closes no JSON object. The caller must already have one started,
  /// so these properties land beside the base members in that object.
  /// </summary>
  public override void ToJson( Utf8JsonWriter writer )
  {
    base.ToJson( writer );

    // The nullable end goes through the Safe writer, and the start through the plain writer. This
    // mirrors the Try/Get pair used by the JSON constructor.
    writer.SafeWriteDateTimeOffset( "effectiveEndDate", EffectiveEndDate );
    writer.WriteDateTimeOffset( "effectiveStartDate", EffectiveStartDate );
  }
  #endregion

  #region Xml
  /// <summary>
  /// The steps run in a fixed order: start element, attributes, child elements, end element.
  /// XmlWriter rejects attributes once element content has been written, so the two middle calls
  /// cannot be swapped.
  /// </summary>
  public override async ValueTask ToXmlAsync( XmlWriter writer )
  {
    await writer.WriteStartElementAsync( null, "Site", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );

    await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
    await WriteXmlElementsAsync( writer ).ConfigureAwait( false );

    await writer.WriteEndElementAsync().ConfigureAwait( false );
  }

  /// <summary>
  /// The base elements are written first, so the two dates follow the inherited child elements in
  /// document order.
  /// </summary>
  public override async ValueTask WriteXmlElementsAsync( XmlWriter writer )
  {
    await base.WriteXmlElementsAsync( writer ).ConfigureAwait( false );

    await writer.SafeWriteDateTimeOffsetToElementAsync( "effectiveEndDate", null, null, EffectiveEndDate ).ConfigureAwait( false );
    await writer.WriteDateTimeOffsetToElementAsync( "effectiveStartDate", null, null, EffectiveStartDate ).ConfigureAwait( false );
  }
  #endregion

  #region Other Methods
  /// <summary>
  /// The output takes the form "Site { &lt;base members&gt;, EffectiveEndDate = ,
  /// EffectiveStartDate = &lt;start&gt; }". A null end prints as an empty string, because
  /// Nullable.ToString returns "" when there is no value.
  /// </summary>
  public override string ToString()
  {
    var builder = new StringBuilder();

    builder.Append( nameof( Site ) );
    builder.Append( " { " );

    // The override below always returns true, so the space before the closing brace is always
    // added.
    if( PrintMembers( builder ) )
    {
      builder.Append( ' ' );
    }

    builder.Append( '}' );

    return builder.ToString();
  }

  /// <summary>
  /// A separating comma is added only if the base reported that it printed something. This method
  /// always appends its two members, so it always returns true.
  /// </summary>
  protected override bool PrintMembers( StringBuilder builder )
  {
    if( base.PrintMembers( builder ) )
    {
      builder.Append( ", " );
    }

    builder.Append( "EffectiveEndDate = " );
    builder.Append( EffectiveEndDate.ToString() );

    builder.Append( ", EffectiveStartDate = " );
    builder.Append( EffectiveStartDate.ToString() );

    return true;
  }
  #endregion
}

/// <summary>
/// Every overload passes GetSite as the per-element reader, so each JSON path ends in the internal
/// Site(JsonElement) constructor.
/// </summary>
public static class SiteJsonSerializer
{
  #region Single Site

  /// <remarks>
  /// Most implementations should mark this method AggressiveInlining.
  /// </remarks>
  [MethodImpl( MethodImplOptions.AggressiveInlining )]
  public static Site GetSite( this JsonElement element )
  {
    return new Site( element );
  }

  #region JsonElement Extensions such as distorted ToSite 

  /// <remarks>
  /// Most implementations should mark this method AggressiveInlining.
  /// </remarks>
  [MethodImpl( MethodImplOptions.AggressiveInlining )]
  public static Site GetSite( this JsonElement element, string propertyName )
  {
    // The property lookup is left to GetObject, which applies GetSite to the element it finds.
    return element.GetObject( propertyName, GetSite );
  }

  /// <remarks>
  /// Most implementations should mark this method AggressiveInlining.
  /// </remarks>
  [MethodImpl( MethodImplOptions.AggressiveInlining )]
  public static Site TryGetSite( this JsonElement element, string propertyName )
  {
    // This differs from GetSite(element, propertyName) only in calling TryGetObject, so how a
    // missing property is handled is decided there.
    return element.TryGetObject( propertyName, GetSite );
  }
  #endregion
  #endregion

  #region Array Site
  /// <remarks>
  /// Most implementations should mark this method AggressiveInlining.
  /// </remarks>
  [MethodImpl( MethodImplOptions.AggressiveInlining )]
  public static IReadOnlyList<Site> GetSiteArray( this JsonElement element )
  {
    // GetSite is applied to each item of the array element, and the results come back as a
    // read-only list.
    return element.GetObjectArray( GetSite );
  }

  /// <remarks>
  /// Most implementations should mark this method AggressiveInlining.
  /// </remarks>
  [MethodImpl( MethodImplOptions.AggressiveInlining )]
  public static IReadOnlyList<Site> GetSiteArray( this JsonElement element, string propertyName )
  {
    // The named property is looked up first, and each item of the array it holds is then read with
    // GetSite.
    return element.GetObjectArray( propertyName, GetSite );
  }

  /// <remarks>
  /// Most implementations should mark this method AggressiveInlining.
  /// </remarks>
  [MethodImpl( MethodImplOptions.AggressiveInlining )]
  public static IReadOnlyList<Site> TryGetSiteArray( this JsonElement element, string propertyName )
  {
    // This is the Try counterpart of the named array read; missing or null properties are handled
    // by TryGetObjectArray.
    return element.TryGetObjectArray( propertyName, GetSite );
  }
  #endregion
}
