/*
 * Reads PhaseDefinition objects out of XML as extension methods on XmlElement. The first method
 * builds one instance from the element it is called on, and the by-property-name, optional and
 * array methods hand it to shared helpers as the factory for each item. Every method falls back to
 * the "ns" prefix and to a namespace manager binding "ns" to the 2030.5 namespace when the caller
 * passes null.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Edges;

public static class PhaseDefinitionXmlSerializer
{
    /// <summary>
    /// A null prefix and a null manager are replaced separately, so a caller's own manager passed
    /// without a prefix is still paired with "ns".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PhaseDefinition GetPhaseDefinitionFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return new PhaseDefinition(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Finds the child named propertyName, then builds it with the overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PhaseDefinition GetPhaseDefinitionFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetPhaseDefinitionFromElement);
    }

    /// <summary>
    /// Same lookup as the method above, with a nullable return type.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PhaseDefinition? TryGetPhaseDefinitionFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetPhaseDefinitionFromElement);
    }

    /// <summary>
    /// Each item is built by the single-element overload and returned in a read-only list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PhaseDefinition> GetPhaseDefinitionArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetPhaseDefinitionFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PhaseDefinition>? TryGetPhaseDefinitionArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetPhaseDefinitionFromElement);
    }
}
