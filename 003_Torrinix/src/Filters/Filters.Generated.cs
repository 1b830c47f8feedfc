#nullable enable
#pragma warning disable CS0618
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Filters
{
  /// <summary>
  /// FilterJsonSerializer
  /// </summary>
  public static class FilterJsonSerializer
  {
    /// <summary>
    /// GetFilter
    /// </summary>
    /// <param name="element">The element.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Filter GetFilter(this System.Text.Json.JsonElement element)
    {
        // The single-argument reader expects the element itself to be the filter object.
        return new Filter(element);
    }
    /// <summary>
    /// GetFilter
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Filter GetFilter(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Reads the named property as a Filter using the single-item reader; the change feed
        // record's JSON constructor reads its filter through this path.
        return element.GetObject(propertyName, static json => json.GetFilter());
    }
    /// <summary>
    /// TryGetFilter
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Filter? TryGetFilter(this System.Text.Json.JsonElement element, string propertyName)
    {
        // The Try form returns null rather than using the required form's handling when the
        // property is absent.
        return element.TryGetObject(propertyName, static json => json.GetFilter());
    }
    /// <summary>
    /// GetFilterArray
    /// </summary>
    /// <param name="element">The element.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Filter> GetFilterArray(this System.Text.Json.JsonElement element)
    {
        // Each item of the JSON array is read as a separate Filter.
        return element.GetObjectArray(static json => json.GetFilter());
    }
    /// <summary>
    /// GetFilterArray
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Filter> GetFilterArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Reads a named array property and maps each item to a Filter.
        return element.GetObjectArray(propertyName, static json => json.GetFilter());
    }
    /// <summary>
    /// TryGetFilterArray
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Filter>? TryGetFilterArray(this System.Text.Json.JsonElement element, string propertyName)
    {
        // Returns null when the named array property is absent.
        return element.TryGetObjectArray(propertyName, static json => json.GetFilter());
    }
  }
  /// <summary>
  /// FilterXmlSerializer
  /// </summary>
  public static class FilterXmlSerializer
  {
    /// <summary>
    /// GetFilterFromElement
    /// </summary>
    /// <param name="xmlElement">The xml element.</param>
    /// <param name="defaultPrefix">Default ns prefix if needed.</param>
    /// <param name="nsmgr">Namespace manager.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Filter GetFilterFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Defaults to the "ns" prefix and binds it to the same XML namespace the change feed
        // record uses, so filters nested in those records resolve alike.
        return new Filter(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"));
    }
    /// <summary>
    /// GetFilterFromElement
    /// </summary>
    /// <param name="xmlElement">The xml element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">Default ns prefix if needed.</param>
    /// <param name="nsmgr">Namespace manager.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Filter GetFilterFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Finds the named child element and builds a Filter from it through the overload above;
        // the change feed record calls this with an empty prefix.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetFilterFromElement);
    }
    /// <summary>
    /// TryGetFilterFromElement
    /// </summary>
    /// <param name="xmlElement">The xml element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">Default ns prefix if needed.</param>
    /// <param name="nsmgr">Namespace manager.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Filter? TryGetFilterFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Same defaults as the required form; yields null when the element is missing.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetFilterFromElement);
    }
    /// <summary>
    /// GetFilterArrayFromElement
    /// </summary>
    /// <param name="xmlElement">The xml element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">Default ns prefix if needed.</param>
    /// <param name="nsmgr">Namespace manager.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Filter> GetFilterArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Each matching child element becomes a Filter with the same prefix and namespace manager.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetFilterFromElement);
    }
    /// <summary>
    /// TryGetFilterArrayFromElement
    /// </summary>
    /// <param name="xmlElement">The xml element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">Default ns prefix if needed.</param>
    /// <param name="nsmgr">Namespace manager.</param>
    /// <returns>The outcome</returns>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Filter>? TryGetFilterArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // Returns null when no matching elements are found.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetFilterFromElement);
    }
  }
}
#pragma warning restore
#nullable restore
