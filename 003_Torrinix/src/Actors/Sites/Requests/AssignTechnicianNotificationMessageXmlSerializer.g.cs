namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Xml Serializer for AssignTechnicianNotificationMessage
    /// </summary>
    public static class AssignTechnicianNotificationMessageXmlSerializer
    {
        /// <summary>
        /// Deserializes the root element into a AssignTechnicianNotificationMessage
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AssignTechnicianNotificationMessage GetAssignTechnicianNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) =>
            new AssignTechnicianNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Deserializes a child element of the element into an AssignTechnicianNotificationMessage, if it exists
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AssignTechnicianNotificationMessage? GetAssignTechnicianNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) =>
            System.Xml.Serialization.XmlElementExtensions.GetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetAssignTechnicianNotificationMessageFromElement);

        /// <summary>
        /// Tries to deserialize a child element of the element into an AssignTechnicianNotificationMessage
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AssignTechnicianNotificationMessage? TryGetAssignTechnicianNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) =>
            System.Xml.Serialization.XmlElementExtensions.TryGetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetAssignTechnicianNotificationMessageFromElement);

        /// <summary>
        /// Deserializes child elements of the elment into AssignTechnicianNotificationMessage[]
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<AssignTechnicianNotificationMessage?> GetAssignTechnicianNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) =>
            System.Xml.Serialization.XmlElementExtensions.GetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetAssignTechnicianNotificationMessageFromElement);

        /// <summary>
        /// Tries to deserialize child elements of the element into AssignTechnicianNotificationMessage[]
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<AssignTechnicianNotificationMessage?>? TryGetAssignTechnicianNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) =>
            System.Xml.Serialization.XmlElementExtensions.TryGetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetAssignTechnicianNotificationMessageFromElement);

    }
}
