using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Action to read SELMELIX Variables.
/// </summary>
public static class GetVariablesRequestJsonSerializer
{
  /// <summary>
  /// Attempts to read the current <see href="JsonElement"/> as a <see cref="GetVariablesRequest"/>.
  /// </summary>
  /// <param name="element">This <see href="JsonElement"/> instance.</param>
  /// <returns>The instance of <see cref="GetVariablesRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static GetVariablesRequest GetGetVariablesRequest(this JsonElement element)
  {
    // All field reading happens in the record's JSON constructor; this is only a thin entry point.
    return new GetVariablesRequest(element);
  }

  /// <summary>
  /// Attempts to get an instance of <see cref="GetVariablesRequest"/> from the current <see href="JsonElement"/>.
  /// </summary>
  /// <param name="element">This <see href="JsonElement"/> instance.</param>
  /// <returns>The instance of <see cref="GetVariablesRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static GetVariablesRequest GetGetVariablesRequest(this JsonElement element, string propertyName)
  {
    // The lambda is given the nested object, not the parent, so the nested element is parsed as
    // the request.
    return element.GetObject(propertyName, output => output.GetGetVariablesRequest());
  }

  /// <summary>
  /// Attempts to get an instance of <see cref="GetVariablesRequest"/> from the current <see href="JsonElement"/>.
  /// </summary>
  /// <param name="element">This <see href="JsonElement"/> instance.</param>
  /// <returns>The instance of <see cref="GetVariablesRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static GetVariablesRequest? TryGetGetVariablesRequest(this JsonElement element, string propertyName)
  {
    // Nullable result: null stands for an absent or unreadable property rather than an empty
    // request.
    return element.TryGetObject(propertyName, output => output.GetGetVariablesRequest());
  }

  /// <summary>
  /// Attempts to get a <see href="IReadOnlyList{GetVariablesRequest}"/> instance from the current <see href="JsonElement"/>.
  /// </summary>
  /// <param name="element">This <see href="JsonElement"/> instance.</param>
  /// <returns>The instance of <see cref="GetVariablesRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<GetVariablesRequest> GetGetVariablesRequestArray(this JsonElement element)
  {
    // The element must be the JSON array; each item is built through the same constructor.
    return element.GetObjectArray(output => output.GetGetVariablesRequest());
  }

  /// <summary>
  /// Attempts to get a <see href="IReadOnlyList{GetVariablesRequest}"/> instance from the current <see href="JsonElement"/>.
  /// </summary>
  /// <param name="element">This <see href="JsonElement"/> instance.</param>
  /// <returns>The instance of <see cref="GetVariablesRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<GetVariablesRequest> GetGetVariablesRequestArray(this JsonElement element, string propertyName)
  {
    // Array found under the named property of this element.
    return element.GetObjectArray(propertyName, output => output.GetGetVariablesRequest());
  }

  /// <summary>
  /// Attempts to get a <see href="IReadOnlyList{GetVariablesRequest}"/> instance from the current <see href="JsonElement"/>.
  /// </summary>
  /// <param name="element">This <see href="JsonElement"/> instance.</param>
  /// <returns>The instance of <see cref="GetVariablesRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<GetVariablesRequest> TryGetGetVariablesRequestArray(this JsonElement element, string propertyName)
  {
    // Always a list type, never null, even though it is the Try form.
    return element.TryGetObjectArray(propertyName, output => output.GetGetVariablesRequest());
  }
}

/// <summary>
/// Action to read SELMELIX Variables.
/// </summary>
public static class GetVariablesRequestXmlSerializer
{
  /// <summary>
  /// Attempts to get an instance of <see cref="GetVariablesRequest"/> from the current <see href="XmlElement"/>.
  /// </summary>
  /// <param name="xmlElement">This <see href="XmlElement"/> instance.</param>
  /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
  /// <returns>The instance of <see cref="GetVariablesRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static GetVariablesRequest GetGetVariablesRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Both defaults must agree: prefix "ns" is bound to the 2030.5 namespace, so a caller passing
    // only a prefix other than "ns" also needs its own manager.
    return new GetVariablesRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  }

  /// <summary>
  /// Attempts to get an instance of <see cref="GetVariablesRequest"/> from the current <see href="XmlElement"/>.
  /// </summary>
  /// <param name="xmlElement">This <see href="XmlElement"/> instance.</param>
  /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
  /// <returns>The instance of <see cref="GetVariablesRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static GetVariablesRequest GetGetVariablesRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // The single-element overload is passed as the method group, so nested reads use the same
    // prefix and namespace defaults.
    return xmlElement.GetObjectFromElement<GetVariablesRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetVariablesRequestFromElement);
  }

  /// <summary>
  /// Attempts to get an instance of <see cref="GetVariablesRequest"/> from the current <see href="XmlElement"/>.
  /// </summary>
  /// <param name="xmlElement">This <see href="XmlElement"/> instance.</param>
  /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
  /// <returns>The instance of <see cref="GetVariablesRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static GetVariablesRequest? TryGetGetVariablesRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // When nsmgr is null a new manager is built on every call, so callers reading many fields may
    // pass one in to reuse it.
    return xmlElement.TryGetObjectFromElement<GetVariablesRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetVariablesRequestFromElement);
  }

  /// <summary>
  /// Attempts to get a <see href="IReadOnlyList{GetVariablesRequest}"/> instance from the current <see href="XmlElement"/>.
  /// </summary>
  /// <param name="xmlElement">This <see href="XmlElement"/> instance.</param>
  /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
  /// <returns>The instance of <see cref="GetVariablesRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<GetVariablesRequest> GetGetVariablesRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Each matching child element is built through the single-element overload with the same
    // prefix and manager.
    return xmlElement.GetObjectArrayFromElement<GetVariablesRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetVariablesRequestFromElement);
  }

  /// <summary>
  /// Attempts to get a <see href="IReadOnlyList{GetVariablesRequest}"/> instance from the current <see href="XmlElement"/>.
  /// </summary>
  /// <param name="xmlElement">This <see href="XmlElement"/> instance.</param>
  /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
  /// <returns>The instance of <see cref="GetVariablesRequest"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<GetVariablesRequest> TryGetGetVariablesRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // List result with the same defaults; not nullable, unlike the single-value Try form.
    return xmlElement.TryGetObjectArrayFromElement<GetVariablesRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetVariablesRequestFromElement);
  }
}
