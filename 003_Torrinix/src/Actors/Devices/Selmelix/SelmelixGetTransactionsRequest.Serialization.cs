using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// A data structure representing a request to retrieve a collection of transactions.
/// </summary>
public static class SelmelixGetTransactionsRequestJsonSerializer
{
  /// <summary>
  /// Attempts to read the current <see href="JsonElement"/> as a <see cref="SelmelixGetTransactionsRequest"/>.
  /// </summary>
  /// <param name="element">This <see href="JsonElement"/> instance.</param>
  /// <returns>The instance of <see cref="SelmelixGetTransactionsRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SelmelixGetTransactionsRequest GetSelmelixGetTransactionsRequest(this JsonElement element)
  {
    // The record's internal JSON constructor reads only "name", so other properties in the object
    // are ignored.
    return new SelmelixGetTransactionsRequest(element);
  }

  /// <summary>
  /// Attempts to get an instance of <see cref="SelmelixGetTransactionsRequest"/> from the current <see href="JsonElement"/>.
  /// </summary>
  /// <param name="element">This <see href="JsonElement"/> instance.</param>
  /// <returns>The instance of <see cref="SelmelixGetTransactionsRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SelmelixGetTransactionsRequest GetSelmelixGetTransactionsRequest(this JsonElement element, string propertyName)
  {
    // The named property must hold an object; the lambda parses that nested object, not the
    // parent.
    return element.GetObject(propertyName, output => output.GetSelmelixGetTransactionsRequest());
  }

  /// <summary>
  /// Attempts to get an instance of <see cref="SelmelixGetTransactionsRequest"/> from the current <see href="JsonElement"/>.
  /// </summary>
  /// <param name="element">This <see href="JsonElement"/> instance.</param>
  /// <returns>The instance of <see cref="SelmelixGetTransactionsRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SelmelixGetTransactionsRequest? TryGetSelmelixGetTransactionsRequest(this JsonElement element, string propertyName)
  {
    // Returns null when the property cannot be read, as distinct from a request whose Name is
    // null.
    return element.TryGetObject(propertyName, output => output.GetSelmelixGetTransactionsRequest());
  }

  /// <summary>
  /// Attempts to get a <see href="IReadOnlyList{SelmelixGetTransactionsRequest}"/> instance from the current <see href="JsonElement"/>.
  /// </summary>
  /// <param name="element">This <see href="JsonElement"/> instance.</param>
  /// <returns>The instance of <see cref="SelmelixGetTransactionsRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SelmelixGetTransactionsRequest> GetSelmelixGetTransactionsRequestArray(this JsonElement element)
  {
    // The element must be a JSON array; every item becomes one request.
    return element.GetObjectArray(output => output.GetSelmelixGetTransactionsRequest());
  }

  /// <summary>
  /// Attempts to get a <see href="IReadOnlyList{SelmelixGetTransactionsRequest}"/> instance from the current <see href="JsonElement"/>.
  /// </summary>
  /// <param name="element">This <see href="JsonElement"/> instance.</param>
  /// <returns>The instance of <see cref="SelmelixGetTransactionsRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SelmelixGetTransactionsRequest> GetSelmelixGetTransactionsRequestArray(this JsonElement element, string propertyName)
  {
    // The array sits under the named property of this element.
    return element.GetObjectArray(propertyName, output => output.GetSelmelixGetTransactionsRequest());
  }

  /// <summary>
  /// Attempts to get a <see href="IReadOnlyList{SelmelixGetTransactionsRequest}"/> instance from the current <see href="JsonElement"/>.
  /// </summary>
  /// <param name="element">This <see href="JsonElement"/> instance.</param>
  /// <returns>The instance of <see cref="SelmelixGetTransactionsRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SelmelixGetTransactionsRequest> TryGetSelmelixGetTransactionsRequestArray(this JsonElement element, string propertyName)
  {
    // Returns a list type even for the Try form, so absence is never null here.
    return element.TryGetObjectArray(propertyName, output => output.GetSelmelixGetTransactionsRequest());
  }
}

/// <summary>
/// A data structure representing a request to retrieve a collection of transactions.
/// </summary>
public static class SelmelixGetTransactionsRequestXmlSerializer
{
  /// <summary>
  /// Attempts to get an instance of <see cref="SelmelixGetTransactionsRequest"/> from the current <see href="XmlElement"/>.
  /// </summary>
  /// <param name="xmlElement">This <see href="XmlElement"/> instance.</param>
  /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
  /// <returns>The instance of <see cref="SelmelixGetTransactionsRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SelmelixGetTransactionsRequest GetSelmelixGetTransactionsRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Prefix "ns" is bound to the 2030.5 namespace, matching the namespace ToXmlAsync writes, so
    // written XML reads back with these defaults.
    return new SelmelixGetTransactionsRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  }

  /// <summary>
  /// Attempts to get an instance of <see cref="SelmelixGetTransactionsRequest"/> from the current <see href="XmlElement"/>.
  /// </summary>
  /// <param name="xmlElement">This <see href="XmlElement"/> instance.</param>
  /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
  /// <returns>The instance of <see cref="SelmelixGetTransactionsRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SelmelixGetTransactionsRequest GetSelmelixGetTransactionsRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // The method group keeps nested reads on the same defaults; a changed prefix also needs a
    // manager that binds it.
    return xmlElement.GetObjectFromElement<SelmelixGetTransactionsRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetTransactionsRequestFromElement);
  }

  /// <summary>
  /// Attempts to get an instance of <see cref="SelmelixGetTransactionsRequest"/> from the current <see href="XmlElement"/>.
  /// </summary>
  /// <param name="xmlElement">This <see href="XmlElement"/> instance.</param>
  /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
  /// <returns>The instance of <see cref="SelmelixGetTransactionsRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static SelmelixGetTransactionsRequest? TryGetSelmelixGetTransactionsRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Nullable result for an absent or unreadable child element; a fresh manager is made when none
    // is passed.
    return xmlElement.TryGetObjectFromElement<SelmelixGetTransactionsRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetTransactionsRequestFromElement);
  }

  /// <summary>
  /// Attempts to get a <see href="IReadOnlyList{SelmelixGetTransactionsRequest}"/> instance from the current <see href="XmlElement"/>.
  /// </summary>
  /// <param name="xmlElement">This <see href="XmlElement"/> instance.</param>
  /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
  /// <returns>The instance of <see cref="SelmelixGetTransactionsRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SelmelixGetTransactionsRequest> GetSelmelixGetTransactionsRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Each matching child element is built through the single-element overload with the shared
    // prefix and manager.
    return xmlElement.GetObjectArrayFromElement<SelmelixGetTransactionsRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetTransactionsRequestFromElement);
  }

  /// <summary>
  /// Attempts to get a <see href="IReadOnlyList{SelmelixGetTransactionsRequest}"/> instance from the current <see href="XmlElement"/>.
  /// </summary>
  /// <param name="xmlElement">This <see href="XmlElement"/> instance.</param>
  /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
  /// <returns>The instance of <see cref="SelmelixGetTransactionsRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<SelmelixGetTransactionsRequest> TryGetSelmelixGetTransactionsRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // List result, never null; same namespace defaults as the single-value reads.
    return xmlElement.TryGetObjectArrayFromElement<SelmelixGetTransactionsRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetTransactionsRequestFromElement);
  }
}
