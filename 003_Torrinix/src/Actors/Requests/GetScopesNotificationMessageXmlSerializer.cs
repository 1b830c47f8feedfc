using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Torrinix.Actors.Requests
{
  /// <summary>
  /// Represents a static class to provide XML serialization of <see cref="GetScopesNotificationMessage"/> instances.
  /// </summary>
  public static class GetScopesNotificationMessageXmlSerializer
  {


    #region Methods

    /// <summary>
    /// Deserialize a <see cref="GetScopesNotificationMessage"/> instance from an XML element.
    /// </summary>
    /// <param name="xmlElement">The client element</param>
    /// <param name="defaultPrefix">An optional default prefix, defaults to 'ns'</param>
    /// <param name="nsmgr">An optional namespace manager, defaults to the default result of <see cref="XmlSerializationExtensions.DefaultNamespaceManager"/></param>
    /// <returns>Returns a <see cref="GetScopesNotificationMessage"/> instance created from XML</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetScopesNotificationMessage GetGetScopesNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
       => new GetScopesNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Deserialize a <see cref="GetScopesNotificationMessage"/> instance from an XML element as a wrapped element named as property name.
    /// </summary>
    /// <param name="xmlElement">The client element</param>
    /// <param name="propertyName">The property name to find wrapped, which is the element name to search for in <paramref name="xmlElement"/></param>
    /// <param name="defaultPrefix">An optional default prefix, defaults to 'ns'</param>
    /// <param name="nsmgr">An optional namespace manager, defaults to the default result of <see cref="XmlSerializationExtensions.DefaultNamespaceManager"/></param>
    /// <returns>Returns a <see cref="GetScopesNotificationMessage"/> instance created from XML</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetScopesNotificationMessage? GetGetScopesNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
       => xmlElement.GetObjectFromElement<GetScopesNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetScopesNotificationMessageFromElement);

    /// <summary>
    /// Deserialize a <see cref="GetScopesNotificationMessage"/> instance from an XML element as a wrapped element named as property name.
    /// </summary>
    /// <param name="xmlElement">The client element</param>
    /// <param name="propertyName">The property name to find wrapped, which is the element name to search for in <paramref name="xmlElement"/></param>
    /// <param name="defaultPrefix">An optional default prefix, defaults to 'ns'</param>
    /// <param name="nsmgr">An optional namespace manager, defaults to the default result of <see cref="XmlSerializationExtensions.DefaultNamespaceManager"/></param>
    /// <returns>Returns a <see cref="GetScopesNotificationMessage"/> instance created from XML</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetScopesNotificationMessage? TryGetGetScopesNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
       => xmlElement.TryGetObjectFromElement<GetScopesNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetScopesNotificationMessageFromElement);

    /// <summary>
    /// Deserialize an array of <see cref="GetScopesNotificationMessage"/> instance from an XML element as a wrapped element named as property name.
    /// </summary>
    /// <param name="xmlElement">The client element</param>
    /// <param name="propertyName">The property name to find wrapped, which is the element name to search for in <paramref name="xmlElement"/></param>
    /// <param name="defaultPrefix">An optional default prefix, defaults to 'ns'</param>
    /// <param name="nsmgr">An optional namespace manager, defaults to the default result of <see cref="XmlSerializationExtensions.DefaultNamespaceManager"/></param>
    /// <returns>Returns an array of <see cref="GetScopesNotificationMessage"/> instance created from XML</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetScopesNotificationMessage>? GetGetScopesNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
       => xmlElement.GetObjectArrayFromElement<GetScopesNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetScopesNotificationMessageFromElement);

    /// <summary>
    /// Deserialize an array of <see cref="GetScopesNotificationMessage"/> instance from an XML element as a wrapped element named as property name.
    /// </summary>
    /// <param name="xmlElement">The client element</param>
    /// <param name="propertyName">The property name to find wrapped, which is the element name to search for in <paramref name="xmlElement"/></param>
    /// <param name="defaultPrefix">An optional default prefix, defaults to 'ns'</param>
    /// <param name="nsmgr">An optional namespace manager, defaults to the default result of <see cref="XmlSerializationExtensions.DefaultNamespaceManager"/></param>
    /// <returns>Returns an array of <see cref="GetScopesNotificationMessage"/> instance created from XML</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetScopesNotificationMessage>? TryGetGetScopesNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
       => xmlElement.TryGetObjectArrayFromElement<GetScopesNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetScopesNotificationMessageFromElement);
    #endregion

  }

}
