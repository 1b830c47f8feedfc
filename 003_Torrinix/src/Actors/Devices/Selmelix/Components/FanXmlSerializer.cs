using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Components;

/// <summary>
/// Static extension class providing XML serialization/deserialization methods for <see cref="Fan"/> objects.
/// Provides methods to read Fan data from XML elements and attributes conforming to IEEE 2030.5 standards
/// used by Dixell Smart Wings refrigerator controllers.
/// </summary>
public static class FanXmlSerializer
{
    #region GetFromElement

    /// <summary>
    /// Deserializes a <see cref="Fan"/> object from an XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element containing Fan data</param>
    /// <param name="defaultPrefix">The default namespace prefix to use (optional)</param>
    /// <param name="nsmgr">The XML namespace manager for handling namespaces (optional)</param>
    /// <returns>A <see cref="Fan"/> object with values from the XML element</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Fan GetFanFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Default prefix "ns" is bound to the IEEE 2030.5 namespace; both defaults apply only when
        // the caller passes null.
        return new Fan(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Deserializes a <see cref="Fan"/> object from a named child element within an XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the Fan child element</param>
    /// <param name="propertyName">The name of the child element containing the Fan data</param>
    /// <param name="defaultPrefix">The default namespace prefix to use (optional)</param>
    /// <param name="nsmgr">The XML namespace manager for handling namespaces (optional)</param>
    /// <returns>A <see cref="Fan"/> object from the specified child element</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Fan GetFanFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The method group resolves to the three-argument overload, so the child Fan is read with
        // the same prefix and manager.
        return xmlElement.GetObjectFromElement<Fan>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetFanFromElement);
    }

    #endregion

    #region TryGetFromElement (Nullable)

    /// <summary>
    /// Attempts to extract a <see cref="Fan"/> object from a named child element within an XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element to examine for the Fan child element</param>
    /// <param name="propertyName">The name of the child element to extract</param>
    /// <param name="defaultPrefix">The default namespace prefix to use (optional)</param>
    /// <param name="nsmgr">The XML namespace manager for handling namespaces (optional)</param>
    /// <returns>A <see cref="Fan"/> object if the child element exists and contains valid data; otherwise, <c>null</c></returns>
    /// <remarks>
    /// This extension method provides safe deserialization of Fan objects from XML responses
    /// returned by Dixell Smart Wings controllers. It handles fan information including:
    /// - ID of fan unit
    /// - Rpms of the fan unit
    /// - Tach of the fan unit
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Fan? TryGetFanFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Uses the same namespace defaults as the other overloads so lookups resolve consistently.
        return xmlElement.TryGetObjectFromElement<Fan>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetFanFromElement);
    }

    #endregion

    #region GetArrayFromElement (Non-Nullable)

    /// <summary>
    /// Deserializes an array of <see cref="Fan"/> objects from a named child element within an XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the Fan array child element</param>
    /// <param name="propertyName">The name of the child element containing the Fan array</param>
    /// <param name="defaultPrefix">The default namespace prefix to use (optional)</param>
    /// <param name="nsmgr">The XML namespace manager for handling namespaces (optional)</param>
    /// <returns>A read-only list of <see cref="Fan"/> objects from the specified child element</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Fan> GetFanArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // One namespace manager is built per call and shared by every item in the list.
        return xmlElement.GetObjectArrayFromElement<Fan>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetFanFromElement);
    }

    #endregion

    #region TryGetFromElement (Nullable)

    /// <summary>
    /// Attempts to extract an array of <see cref="Fan"/> objects from a named child element within an XML element.
    /// </summary>
    /// <param name="xmlElement">The XML element to examine for the Fan array child element</param>
    /// <param name="propertyName">The name of the child element to extract</param>
    /// <param name="defaultPrefix">The default namespace prefix to use (optional)</param>
    /// <param name="nsmgr">The XML namespace manager for handling namespaces (optional)</param>
    /// <returns>A read-only list of <see cref="Fan"/> objects if the child element exists and contains valid data; otherwise, <c>null</c></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Fan>? TryGetFanArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Nullable variant of the array read; the prefix and URI must match the other overloads.
        return xmlElement.TryGetObjectArrayFromElement<Fan>(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetFanFromElement);
    }

    #endregion
}
