/*
 * Reads AddElectricVehicleNotificationMessage values out of XML as extension methods on
 * XmlElement. When the caller passes null, each method fills in the prefix "ns" and the element's
 * DefaultNamespaceManager(). It then either calls the message's XML constructor directly or hands
 * the first overload, as a method group, to a generic helper that finds the named child or
 * children. All parsing therefore ends in the same constructor, and a change to these defaults has
 * to be repeated in all five methods.
 */
namespace Torrinix.Actors.Devices.Selmelix.Requests;

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

public static class AddElectricVehicleNotificationMessageXmlSerializer {

    /// <summary>
    /// Parses xmlElement itself. For example, a call with no optional arguments constructs the
    /// message with prefix "ns" and xmlElement.DefaultNamespaceManager().
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddElectricVehicleNotificationMessage GetAddElectricVehicleNotificationMessageFromElement(
           this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new AddElectricVehicleNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddElectricVehicleNotificationMessage GetAddElectricVehicleNotificationMessageFromElement(
           this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddElectricVehicleNotificationMessageFromElement);

    /// <summary>
    /// Works like the named-property overload above but returns a nullable message, taken from
    /// TryGetObjectFromElement instead of GetObjectFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddElectricVehicleNotificationMessage? TryGetAddElectricVehicleNotificationMessageFromElement(
           this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddElectricVehicleNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddElectricVehicleNotificationMessage> GetAddElectricVehicleNotificationMessageArrayFromElement(
           this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddElectricVehicleNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddElectricVehicleNotificationMessage>? TryGetAddElectricVehicleNotificationMessageArrayFromElement(
           this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddElectricVehicleNotificationMessageFromElement);
}
