/*
 * Extension methods that read ManufactureAccounts from an XmlElement. Each method replaces a null
 * prefix with "ns" and a null namespace manager with the element's DefaultNamespaceManager before
 * doing any work. The first overload then calls the internal XML constructor. The others pass that
 * overload as a factory to the shared Torrinix element helpers, which find a named child or a list
 * of them. Because the defaults are filled in here, callers can omit both optional arguments. A
 * caller that supplies its own manager must make sure the prefix it passes is mapped in that
 * manager.
 */
using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
namespace Torrinix.Actors.CustomerService;

public static class ManufactureAccountsXmlSerializer
{
    /// <summary>
    /// Reads the element itself as a record; with no arguments, the children are looked up under
    /// the prefix "ns".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ManufactureAccounts GetManufactureAccountsFromElement(this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => new ManufactureAccounts(xmlElement,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Finds the named child and builds the record from it, passing the resolved prefix and manager
    /// on to the factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ManufactureAccounts GetManufactureAccountsFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement(propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager(),
        GetManufactureAccountsFromElement);

    /// <summary>
    /// The Try counterpart of the named read, returning a nullable record.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ManufactureAccounts? TryGetManufactureAccountsFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager(),
        GetManufactureAccountsFromElement);

    /// <summary>
    /// Builds one record per matching child element through the first overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ManufactureAccounts> GetManufactureAccountsArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetManufactureAccountsFromElement);

    /// <summary>
    /// Unlike the JSON Try array method, this one is declared to return a non-nullable list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ManufactureAccounts> TryGetManufactureAccountsArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetManufactureAccountsFromElement);
}
