using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Components;

/// <summary>
/// Static extension class providing XML serialization/deserialization methods for <see cref="Tempo"/> objects.
/// Provides methods to read Tempo data from XML elements and attributes conforming to IEEE 2030.5 standards
/// used by Dixell Smart Wings refrigerator controllers.
/// </summary>
public static class TempoXmlSerializer
{
    #region GetFromElement

    /// <summary>
    /// Deserializes a <see cref="Tempo"/> object from an XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element containing Tempo data</param>
    /// <param name="defaultPrefix">The default namespace prefix to use (optional)</param>
    /// <param name="nsmgr">The XML namespace manager for handling namespaces (optional)</param>
    /// <returns>A <see cref="Tempo"/> object with values from the XML element</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Tempo GetTempoFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // When no prefix or manager is given, the prefix "ns" is bound to the IEEE 2030.5
        // namespace; the defaults must stay paired, because a prefix without a manager mapping it
        // cannot resolve child names.
        return new Tempo(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Deserializes a <see cref="Tempo"/> object from a named child element within an XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the Tempo child element</param>
    /// <param name="propertyName">The name of the child element containing the Tempo data</param>
    /// <param name="defaultPrefix">The default namespace prefix to use (optional)</param>
    /// <param name="nsmgr">The XML namespace manager for handling namespaces (optional)</param>
    /// <returns>A <see cref="Tempo"/> object from the specified child element</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Tempo GetTempoFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Passing GetTempoFromElement as a method group lets the helper reuse the same prefix and
        // manager for the child; the optional parameters of that overload are filled by the
        // helper's call.
        return xmlElement.GetObjectFromElement<Tempo>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetTempoFromElement);
    }

    #endregion

    #region TryGetFromElement (Nullable)

    /// <summary>
    /// Attempts to extract a <see cref="Tempo"/> object from a named child element within an XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element to examine for the Tempo child element</param>
    /// <param name="propertyName">The name of the child element to extract</param>
    /// <param name="defaultPrefix">The default namespace prefix to use (optional)</param>
    /// <param name="nsmgr">The XML namespace manager for handling namespaces (optional)</param>
    /// <returns>A <see cref="Tempo"/> object if the child element exists and contains valid data; otherwise, <c>null</c></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Tempo? TryGetTempoFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Same defaults as the non-nullable lookup, so a document read both ways resolves names
        // identically; returns null instead of throwing when nothing is found.
        return xmlElement.TryGetObjectFromElement<Tempo>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetTempoFromElement);
    }

    #endregion

    #region GetArrayFromElement (Non-Nullable)

    /// <summary>
    /// Deserializes an array of <see cref="Tempo"/> objects from a named child element within an XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the Tempo array child element</param>
    /// <param name="propertyName">The name of the child element containing the Tempo array</param>
    /// <param name="defaultPrefix">The default namespace prefix to use (optional)</param>
    /// <param name="nsmgr">The XML namespace manager for handling namespaces (optional)</param>
    /// <returns>A read-only list of <see cref="Tempo"/> objects from the specified child element</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Tempo> GetTempoArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Every item in the list is read with the one namespace manager built here, so the manager
        // is created once per call rather than once per item.
        return xmlElement.GetObjectArrayFromElement<Tempo>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetTempoFromElement);
    }

    #endregion

    #region TryGetFromElement (Nullable)

    /// <summary>
    /// Attempts to extract an array of <see cref="Tempo"/> objects from a named child element within an XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element to examine for the Tempo array child element</param>
    /// <param name="propertyName">The name of the child element to extract</param>
    /// <param name="defaultPrefix">The default namespace prefix to use (optional)</param>
    /// <param name="nsmgr">The XML namespace manager for handling namespaces (optional)</param>
    /// <returns>A read-only list of <see cref="Tempo"/> objects if the child element exists and contains valid data; otherwise, <c>null</c></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Tempo>? TryGetTempoArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Keeps the prefix "ns" and namespace URI in step with the other overloads; changing one
        // overload alone would make lists and single records resolve differently.
        return xmlElement.TryGetObjectArrayFromElement<Tempo>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetTempoFromElement);
    }

    #endregion
}
