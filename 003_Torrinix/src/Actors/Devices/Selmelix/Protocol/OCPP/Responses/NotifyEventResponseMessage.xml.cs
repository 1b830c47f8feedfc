/*
 * Builds NotifyEventResponseMessage instances from XML as extension methods on XmlElement, either
 * from the element itself or from a named child, singly or as read-only lists. Every method fills
 * in the same defaults before doing any work: the prefix "ns" when none is given, and the
 * element's DefaultNamespaceManager when no manager is given. Only the first overload constructs
 * the record. The rest hand the lookup to the shared FromElement helpers and pass that overload as
 * the per-element converter.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

public static class NotifyEventResponseMessageXmlSerializer
{
    /// <summary>
    /// Calls the internal XML constructor directly. For example, a call with no prefix and no
    /// manager parses with "ns" and xmlElement.DefaultNamespaceManager().
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.NotifyEventResponseMessage
        GetNotifyEventResponseMessageFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string? defaultPrefix = default,
            global::System.Xml.XmlNamespaceManager? nsmgr = default)
            => new Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.NotifyEventResponseMessage(
                xmlElement,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// The defaults are resolved here, before GetObjectFromElement runs, so the converter it
    /// invokes receives a non-null prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.NotifyEventResponseMessage
        GetNotifyEventResponseMessageFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            global::System.Xml.XmlNamespaceManager? nsmgr = default)
            => xmlElement.GetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetNotifyEventResponseMessageFromElement);

    /// <summary>
    /// Same as above but through TryGetObjectFromElement; how a missing child is reported is up to
    /// that helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.NotifyEventResponseMessage
        TryGetNotifyEventResponseMessageFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            global::System.Xml.XmlNamespaceManager? nsmgr = default)
            => xmlElement.TryGetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetNotifyEventResponseMessageFromElement);

    /// <summary>
    /// Reads the named child as a list and converts each item with the element overload, using the
    /// same resolved defaults.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.NotifyEventResponseMessage> 
        GetNotifyEventResponseMessageArrayFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            global::System.Xml.XmlNamespaceManager? nsmgr = default)
            => xmlElement.GetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetNotifyEventResponseMessageFromElement);

    /// <summary>
    /// Try counterpart of the list overload above, differing only in the helper it calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses.NotifyEventResponseMessage> 
        TryGetNotifyEventResponseMessageArrayFromElement(
            this global::System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = default,
            global::System.Xml.XmlNamespaceManager? nsmgr = default)
            => xmlElement.TryGetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetNotifyEventResponseMessageFromElement);
}
