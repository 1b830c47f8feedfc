namespace Torrinix.Principals.Users.Requests;
#nullable enable

/// <summary>
/// GetUserSelmelixProfileNotificationMessage XML Serializer
/// </summary>
internal static class GetUserSelmelixProfileNotificationMessageXmlSerializer
{
    /// <summary>
    /// Converts an XmlElement into an object
    /// </summary>
    /// <param name="xmlElement">The xml element to deserialize from</param>
    /// <param name="defaultPrefix">The default namespace prefix to use</param>
    /// <param name="nsmgr">An existing XmlNamespaceManager to use instead of creating a new one (optional)</param>
    /// <returns>A GetUserSelmelixProfileNotificationMessage object</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Principals.Users.Requests.GetUserSelmelixProfileNotificationMessage GetGetUserSelmelixProfileNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Converts a child object from an XmlElement
    /// </summary>
    /// <param name="xmlElement">The xml element to deserialize from</param>
    /// <param name="propertyName">The property name (XmlElement name)</param>
    /// <param name="defaultPrefix">The default namespace prefix to use</param>
    /// <param name="nsmgr">An existing XmlNamespaceManager to use instead of creating a new one (optional)</param>
    /// <returns>A GetUserSelmelixProfileNotificationMessage object</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Principals.Users.Requests.GetUserSelmelixProfileNotificationMessage GetGetUserSelmelixProfileNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement<Torrinix.Principals.Users.Requests.GetUserSelmelixProfileNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetGetUserSelmelixProfileNotificationMessageFromElement);

    /// <summary>
    /// Tries to convert a child object from an XmlElement
    /// </summary>
    /// <param name="xmlElement">The xml element to deserialize from</param>
    /// <param name="propertyName">The property name (XmlElement name)</param>
    /// <param name="defaultPrefix">The default namespace prefix to use</param>
    /// <param name="nsmgr">An existing XmlNamespaceManager to use instead of creating a new one (optional)</param>
    /// <returns>A nullable GetUserSelmelixProfileNotificationMessage object</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Principals.Users.Requests.GetUserSelmelixProfileNotificationMessage TryGetGetUserSelmelixProfileNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement<Torrinix.Principals.Users.Requests.GetUserSelmelixProfileNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetGetUserSelmelixProfileNotificationMessageFromElement);

    /// <summary>
    /// Converts a child xml elements into index referenced GetUserSelmelixProfileNotificationMessage objects
    /// </summary>
    /// <param name="xmlElement">The xml element to deserialize from</param>
    /// <param name="propertyName">The property name (XmlElement name) used for each entry</param>
    /// <param name="defaultPrefix">The default namespace prefix to use</param>
    /// <param name="nsmgr">An existing XmlNamespaceManager to use instead of creating a new one (optional)</param>
    /// <returns>An array of GetUserSelmelixProfileNotificationMessage objects</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Principals.Users.Requests.GetUserSelmelixProfileNotificationMessage> GetGetUserSelmelixProfileNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement<Torrinix.Principals.Users.Requests.GetUserSelmelixProfileNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetGetUserSelmelixProfileNotificationMessageFromElement);

    /// <summary>
    /// Tries to converts a child xml elements into index referenced nullable GetUserSelmelixProfileNotificationMessage? objects
    /// </summary>
    /// <param name="xmlElement">The xml element to deserialize from</param>
    /// <param name="propertyName">The property name (XmlElement name) used for each entry</param>
    /// <param name="defaultPrefix">The default namespace prefix to use</param>
    /// <param name="nsmgr">An existing XmlNamespaceManager to use instead of creating a new one (optional)</param>
    /// <returns>An array of nullable GetUserSelmelixProfileNotificationMessage? objects</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Principals.Users.Requests.GetUserSelmelixProfileNotificationMessage> TryGetGetUserSelmelixProfileNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement<Torrinix.Principals.Users.Requests.GetUserSelmelixProfileNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetGetUserSelmelixProfileNotificationMessageFromElement);
}
