/*
 * Supplies extension methods that turn a JSON element or an XML element into
 * TorrinixClientApplicationDefinition instances, one at a time or as lists, either from the
 * element itself or from a named child. Each format has one direct reader that calls the matching
 * constructor. The XML direct reader first fills in the prefix and namespace manager. The named,
 * optional and array overloads only pass that direct reader to a shared generic helper as its
 * allocator. So a change to how one definition is built belongs in the constructor, not in these
 * wrappers.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Configuration;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.ClientApplications;

/// <summary>
/// JSON extension readers for TorrinixClientApplicationDefinition. The Get variants wrap the shared
/// GetObject helpers, and the Try variants wrap the TryGet helpers. Both kinds pass the element
/// constructor as the allocator, so every path builds the definition the same way.
/// </summary>
public static class TorrinixClientApplicationDefinitionJsonSerializer
{
    /// <summary>
    /// Reads the element as the definition itself, so the caller must already hold the object node
    /// and not its parent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixClientApplicationDefinition GetTorrinixClientApplicationDefinition(this JsonElement element)
        => new TorrinixClientApplicationDefinition(element);

    /// <summary>
    /// Builds the definition from the child named propertyName. Its result type is non-nullable,
    /// unlike the Try overload below.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixClientApplicationDefinition GetTorrinixClientApplicationDefinition(this JsonElement element, string propertyName)
        => element.GetObject<TorrinixClientApplicationDefinition>(propertyName, GetTorrinixClientApplicationDefinition);

    /// <summary>
    /// The nullable return lets the caller get null instead of a definition; the shared
    /// TryGetObject helper decides when.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixClientApplicationDefinition? TryGetTorrinixClientApplicationDefinition(this JsonElement element, string propertyName)
        => element.TryGetObject<TorrinixClientApplicationDefinition>(propertyName, GetTorrinixClientApplicationDefinition);

    /// <summary>
    /// Treats this element itself as the array and passes the single-item reader as the allocator
    /// for its entries.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixClientApplicationDefinition> GetTorrinixClientApplicationDefinitionArray(this JsonElement element)
        => element.GetObjectArray<TorrinixClientApplicationDefinition>(GetTorrinixClientApplicationDefinition);

    /// <summary>
    /// Same as the overload above, but the array sits under propertyName on this element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixClientApplicationDefinition> GetTorrinixClientApplicationDefinitionArray(this JsonElement element, string propertyName)
        => element.GetObjectArray<TorrinixClientApplicationDefinition>(propertyName, GetTorrinixClientApplicationDefinition);

    /// <summary>
    /// Unlike the single Try reader, the signature promises a list rather than null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixClientApplicationDefinition> TryGetTorrinixClientApplicationDefinitionArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray<TorrinixClientApplicationDefinition>(propertyName, GetTorrinixClientApplicationDefinition);
}


/// <summary>
/// XML extension readers for TorrinixClientApplicationDefinition. Every overload substitutes "ns" for
/// a missing prefix and the element's default namespace manager for a missing nsmgr, so callers may
/// pass neither.
/// </summary>
public static class TorrinixClientApplicationDefinitionXmlSerializer
{
    /// <summary>
    /// Direct XML reader, and the allocator for every other overload in this class. Called with no
    /// optional arguments, it builds the definition with prefix "ns" and the element's own
    /// namespace manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixClientApplicationDefinition GetTorrinixClientApplicationDefinitionFromElement(this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => new TorrinixClientApplicationDefinition(xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Builds the definition from the child named propertyName, with the resolved prefix and
    /// manager. The non-nullable result sets it apart from the Try overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixClientApplicationDefinition GetTorrinixClientApplicationDefinitionFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement<TorrinixClientApplicationDefinition>(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            allocator: GetTorrinixClientApplicationDefinitionFromElement);

    /// <summary>
    /// Nullable counterpart of the named reader above; TryGetObjectFromElement decides when null
    /// comes back.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixClientApplicationDefinition? TryGetTorrinixClientApplicationDefinitionFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement<TorrinixClientApplicationDefinition>(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            allocator: GetTorrinixClientApplicationDefinitionFromElement);

    /// <summary>
    /// Builds a list of definitions from the children under propertyName, each through the direct
    /// reader with the resolved prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixClientApplicationDefinition> GetTorrinixClientApplicationDefinitionArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement<TorrinixClientApplicationDefinition>(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetTorrinixClientApplicationDefinitionFromElement);

    /// <summary>
    /// Optional form of the list reader that still declares a non-nullable list as its result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixClientApplicationDefinition> TryGetTorrinixClientApplicationDefinitionArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement<TorrinixClientApplicationDefinition>(propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetTorrinixClientApplicationDefinitionFromElement);
}
