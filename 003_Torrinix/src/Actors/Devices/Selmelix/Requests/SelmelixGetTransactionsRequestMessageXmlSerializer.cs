/*
 * Extension methods that read SelmelixGetTransactionsRequestMessage values out of an XmlElement.
 * The first method calls the internal XML constructor. Every other method resolves a null prefix
 * to "ns" and a null namespace manager to xmlElement.DefaultNamespaceManager(). It then passes
 * that first method, as a delegate, to the shared GetObjectFromElement, TryGetObjectFromElement
 * and array helpers. The defaults are therefore settled once at the outer call, and the settled
 * prefix and manager are what those helpers receive.
 */
namespace Torrinix.Actors.Devices.Selmelix.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// Extension methods that build a SelmelixGetTransactionsRequestMessage from XML elements.
/// </summary>
public static class SelmelixGetTransactionsRequestMessageXmlSerializer
{
    #region methods
    /// <summary>
    /// A null prefix becomes "ns" and a null namespace manager the element's
    /// default, so both arguments are optional.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetTransactionsRequestMessage GetSelmelixGetTransactionsRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// propertyName names a child of xmlElement, which GetObjectFromElement looks up with the
    /// resolved prefix and manager; the single-element overload is the converter it is given.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetTransactionsRequestMessage GetSelmelixGetTransactionsRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectFromElement<SelmelixGetTransactionsRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixGetTransactionsRequestMessageFromElement);

    /// <summary>
    /// This takes the same inputs as the named Get overload but routes them through
    /// TryGetObjectFromElement, which decides how a missing child is treated.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGetTransactionsRequestMessage TryGetSelmelixGetTransactionsRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectFromElement<SelmelixGetTransactionsRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixGetTransactionsRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetTransactionsRequestMessage> GetSelmelixGetTransactionsRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectArrayFromElement<SelmelixGetTransactionsRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixGetTransactionsRequestMessageFromElement);

    /// <summary>
    /// The type argument is left out here and inferred from the delegate's return type, so the
    /// element type matches the Get array overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGetTransactionsRequestMessage> TryGetSelmelixGetTransactionsRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixGetTransactionsRequestMessageFromElement);
    #endregion methods
}
