using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.Users;

/// <summary>
/// XML readers for UserProfile. Without explicit arguments the prefix defaults to "ns"
/// and a manager binding "ns" to urn:ieee:std:2030.5:ns is built from the element, matching what
/// ToXmlAsync writes.
/// </summary>
public static class UserProfileXmlSerializer {

  /// <summary>
  /// A new namespace manager is created per call when none is passed; supply one to share bindings
  /// across many reads.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UserProfile GetUserProfileFromElement(
    this XmlElement xmlElement,
    string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null
  ) =>
    new UserProfile(
      xmlElement,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
    );

  /// <summary>
  /// Resolves the child named propertyName with the resolved prefix and manager, then parses it
  /// with the reader above.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UserProfile GetUserProfileFromElement(
    this XmlElement xmlElement,
    string propertyName,
    string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null
  ) =>
    xmlElement
    .GetObjectFromElement(
      propertyName,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetUserProfileFromElement
    );

  /// <summary>
  /// Returns null rather than a value when the helper finds no usable child.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static UserProfile? TryGetUserProfileFromElement(
    this XmlElement xmlElement,
    string propertyName,
    string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null
  ) =>
    xmlElement
    .TryGetObjectFromElement(
      propertyName,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetUserProfileFromElement
    );

  /// <summary>
  /// Each child in the list is parsed with the same prefix and manager.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<UserProfile> GetUserProfileArrayFromElement(
    this XmlElement xmlElement,
    string propertyName,
    string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null
  ) =>
    xmlElement
    .GetObjectArrayFromElement(
      propertyName,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetUserProfileFromElement
    );

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<UserProfile>? TryGetUserProfileArrayFromElement(
    this XmlElement xmlElement,
    string propertyName,
    string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null
  ) =>
    xmlElement
    .TryGetObjectArrayFromElement(
      propertyName,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetUserProfileFromElement
    );
}
