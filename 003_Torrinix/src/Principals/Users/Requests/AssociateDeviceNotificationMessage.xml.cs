namespace Torrinix.Principals.Users.Requests;
#nullable enable

/// <summary>
/// AssociateDeviceNotificationMessage XML Serializer
/// </summary>
public static class AssociateDeviceNotificationMessageXmlSerializer
{
    /// <summary>
    /// Converts an XmlElement into an object
    /// </summary>
    /// <param name="xmlElement">The xml element to deserialize from</param>
    /// <param name="defaultPrefix">The default namespace prefix to use</param>
    /// <param name="nsmgr">An existing XmlNamespaceManager to use instead of creating a new one (optional)</param>
    /// <returns>A AssociateDeviceNotificationMessage object</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage GetAssociateDeviceNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Converts a child object from an XmlElement
    /// </summary>
    /// <param name="xmlElement">The xml element to deserialize from</param>
    /// <param name="propertyName">The property name (XmlElement name)</param>
    /// <param name="defaultPrefix">The default namespace prefix to use</param>
    /// <param name="nsmgr">An existing XmlNamespaceManager to use instead of creating a new one (optional)</param>
    /// <returns>A AssociateDeviceNotificationMessage object</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage GetAssociateDeviceNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement<Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetAssociateDeviceNotificationMessageFromElement);

    /// <summary>
    /// Tries to convert a child object from an XmlElement
    /// </summary>
    /// <param name="xmlElement">The xml element to deserialize from</param>
    /// <param name="propertyName">The property name (XmlElement name)</param>
    /// <param name="defaultPrefix">The default namespace prefix to use</param>
    /// <param name="nsmgr">An existing XmlNamespaceManager to use instead of creating a new one (optional)</param>
    /// <returns>A nullable AssociateDeviceNotificationMessage object</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage? TryGetAssociateDeviceNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement<Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetAssociateDeviceNotificationMessageFromElement);

    /// <summary>
    /// Converts a child xml elements into index referenced AssociateDeviceNotificationMessage objects
    /// </summary>
    /// <param name="xmlElement">The xml element to deserialize from</param>
    /// <param name="propertyName">The property name (XmlElement name) used for each entry</param>
    /// <param name="defaultPrefix">The default namespace prefix to use</param>
    /// <param name="nsmgr">An existing XmlNamespaceManager to use instead of creating a new one (optional)</param>
    /// <returns>An array of AssociateDeviceNotificationMessage objects</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage> GetAssociateDeviceNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement<Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetAssociateDeviceNotificationMessageFromElement);

    /// <summary>
    /// Tries to converts a child xml elements into index referenced nullable AssociateDeviceNotificationMessage? objects
    /// </summary>
    /// <param name="xmlElement">The xml element to deserialize from</param>
    /// <param name="propertyName">The property name (XmlElement name) used for each entry</param>
    /// <param name="defaultPrefix">The default namespace prefix to use</param>
    /// <param name="nsmgr">An existing XmlNamespaceManager to use instead of creating a new one (optional)</param>
    /// <returns>An array of nullable AssociateDeviceNotificationMessage? objects</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage> TryGetAssociateDeviceNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement<Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetAssociateDeviceNotificationMessageFromElement);
}
