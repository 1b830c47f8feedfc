/*
 * Extension readers that build TorrinixUser values from JSON elements and XML elements, plus one
 * internal JSON reader for TorrinixUserController. Every public reader ends in a TorrinixUser
 * constructor, either called directly or passed as the per-item factory to a shared helper that
 * locates a named child or walks an array. The XML readers add defaults: prefix "ns" and the
 * element's DefaultNamespaceManager when the caller gives null.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Users;

/// <summary>
/// Extension readers that build TorrinixUser values from JSON elements, each delegating to the
/// JsonElement constructor of TorrinixUser.
/// </summary>
public static class TorrinixUserJsonSerializer
{
    /// <summary>
    /// The element must be the user object itself; it goes straight to the constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixUser GetTorrinixUser(this JsonElement element) => new(element);
    
    /// <summary>
    /// Looks up propertyName on the element and builds the user from that child with
    /// GetTorrinixUser.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixUser GetTorrinixUser(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetTorrinixUser);
    
    /// <summary>
    /// Same lookup as above through the TryGetObject helper, with the same factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixUser TryGetTorrinixUser(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetTorrinixUser);
    
    
    /// <summary>
    /// Reads an element that is itself a JSON array, mapping every item through GetTorrinixUser.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixUser> GetTorrinixUserArray(this JsonElement element)
        => element.GetObjectArray(GetTorrinixUser);
    
    /// <summary>
    /// Reads the array held in the named property, mapping each item through GetTorrinixUser.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixUser> GetTorrinixUserArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetTorrinixUser);
    
    /// <summary>
    /// The TryGetObjectArray counterpart of the named-array reader, with the same factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixUser> TryGetTorrinixUserArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetTorrinixUser);




    /// <summary>
    /// Internal only: builds a controller from the same kind of JSON element through its own
    /// constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static TorrinixUserController GetTorrinixUserController(this JsonElement element) => new(element);
}

/// <summary>
/// Each method supplies "ns" and the element's DefaultNamespaceManager when defaultPrefix or nsmgr
/// is null.
/// </summary>
public static class TorrinixUserXmlSerializer
{
    /// <summary>
    /// Builds the user directly from this element with the resolved prefix and namespace manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixUser GetTorrinixUserFromElement(this XmlElement xmlElement,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager());
    
    /// <summary>
    /// Finds the named child element, then uses the single-element reader above as the factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixUser GetTorrinixUserFromElement(this XmlElement xmlElement, string propertyName,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetTorrinixUserFromElement);
    
    
    /// <summary>
    /// TryGet counterpart of the named-child reader, with the same defaults and factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixUser TryGetTorrinixUserFromElement(this XmlElement xmlElement, string propertyName,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetTorrinixUserFromElement);

    /// <summary>
    /// Collects all children named propertyName, building each through GetTorrinixUserFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixUser> GetTorrinixUserArrayFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(), GetTorrinixUserFromElement);
    
    
    /// <summary>
    /// TryGet counterpart of the array reader, with the same defaults and factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixUser> TryGetTorrinixUserArrayFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetTorrinixUserFromElement);
}
