/*
 * Reads DeviceDetailsNotificationMessage values out of XML elements through five extension
 * methods. The element overload builds the message directly from the element it is given. The
 * property-name overloads hand that overload, as a method group, to the generic
 * XmlElementExtensions helpers, which find the named child or children and call it on each. Every
 * method resolves defaults the same way: a null prefix becomes "ns", and a null namespace manager
 * is built from the element itself.
 */
namespace Torrinix.Actors.Devices.Selmelix.Requests;

public static class DeviceDetailsNotificationMessageXmlSerializer
{
    /// <summary>
    /// The right side of each ?? runs only when the argument is null, so DefaultNamespaceManager is
    /// called only when the caller supplies no manager. The constructor therefore always receives a
    /// non-null prefix and manager.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsNotificationMessage GetDeviceDetailsNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement));

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsNotificationMessage GetDeviceDetailsNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => System.Xml.Serialization.XmlElementExtensions.GetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement), GetDeviceDetailsNotificationMessageFromElement);

    /// <summary>
    /// Takes the same arguments as the Get overload above but calls TryGetObjectFromElement
    /// instead. Any difference in how an absent child is handled comes from that helper.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static DeviceDetailsNotificationMessage TryGetDeviceDetailsNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => System.Xml.Serialization.XmlElementExtensions.TryGetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement), GetDeviceDetailsNotificationMessageFromElement);

    /// <summary>
    /// Yields one message per element the helper matches for propertyName, each read by the element
    /// overload with the prefix and manager already resolved here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<DeviceDetailsNotificationMessage> GetDeviceDetailsNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => System.Xml.Serialization.XmlElementExtensions.GetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement), GetDeviceDetailsNotificationMessageFromElement);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<DeviceDetailsNotificationMessage> TryGetDeviceDetailsNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => System.Xml.Serialization.XmlElementExtensions.TryGetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement), GetDeviceDetailsNotificationMessageFromElement);
}
