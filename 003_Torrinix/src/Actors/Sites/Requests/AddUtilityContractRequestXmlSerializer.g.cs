namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Xml Serializer for AddUtilityContractRequest
    /// </summary>
    public static class AddUtilityContractRequestXmlSerializer
    {
        /// <summary>
        /// Deserializes the root element into a AddUtilityContractRequest
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AddUtilityContractRequest GetAddUtilityContractRequestFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) =>
            new AddUtilityContractRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Deserializes a child element of the element into an AddUtilityContractRequest, if it exists
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AddUtilityContractRequest? GetAddUtilityContractRequestFromElement(this System.Xml.XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) =>
            System.Xml.Serialization.XmlElementExtensions.GetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetAddUtilityContractRequestFromElement);

        /// <summary>
        /// Tries to deserialize a child element of the element into an AddUtilityContractRequest
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AddUtilityContractRequest? TryGetAddUtilityContractRequestFromElement(this System.Xml.XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) =>
            System.Xml.Serialization.XmlElementExtensions.TryGetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetAddUtilityContractRequestFromElement);

        /// <summary>
        /// Deserializes child elements of the elment into AddUtilityContractRequest[]
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<AddUtilityContractRequest?> GetAddUtilityContractRequestArrayFromElement(this System.Xml.XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) =>
            System.Xml.Serialization.XmlElementExtensions.GetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetAddUtilityContractRequestFromElement);

        /// <summary>
        /// Tries to deserialize child elements of the element into AddUtilityContractRequest[]
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<AddUtilityContractRequest?>? TryGetAddUtilityContractRequestArrayFromElement(this System.Xml.XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) =>
            System.Xml.Serialization.XmlElementExtensions.TryGetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetAddUtilityContractRequestFromElement);

    }
}
