#nullable enable
using System.Collections.Frozen;
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests
{
    /// <summary>
    /// Supporting JSON deserialization methods for <see cref="RemoveSigningAuthorityNotificationMessage"/>.
    /// </summary>
    public static class RemoveSigningAuthorityNotificationMessageJsonSerializer
    {
        /// <summary>
        /// Deserializes an instance of <see cref="RemoveSigningAuthorityNotificationMessage"/> from a <see cref="JsonElement"/>.
        /// </summary>
        /// <param name="element">
        /// The <see cref="JsonElement"/> to deserialize.
        /// </param>
        /// <returns>
        /// The deserialized instance of <see cref="RemoveSigningAuthorityNotificationMessage"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveSigningAuthorityNotificationMessage GetRemoveSigningAuthorityNotificationMessage(
            this JsonElement element) =>
            new(element);
    
        /// <summary>
        /// Deserializes an instance of <see cref="RemoveSigningAuthorityNotificationMessage"/> from a <see cref="JsonElement"/>.
        /// </summary>
        /// <param name="element">
        /// The <see cref="JsonElement"/> to deserialize.
        /// </param>
        /// <param name="propertyName">
        /// The name of the JSON property containing the value.
        /// </param>
        /// <returns>
        /// The deserialized instance of <see cref="RemoveSigningAuthorityNotificationMessage"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveSigningAuthorityNotificationMessage GetRemoveSigningAuthorityNotificationMessage(
            this JsonElement element,
            string propertyName) =>
            element.GetObject(propertyName, static element => GetRemoveSigningAuthorityNotificationMessage(element));
    
        /// <summary>
        /// Deserializes an instance of <see cref="RemoveSigningAuthorityNotificationMessage"/> from a <see cref="JsonElement"/>.
        /// </summary>
        /// <param name="element">
        /// The <see cref="JsonElement"/> to deserialize.
        /// </param>
        /// <param name="propertyName">
        /// The name of the JSON property containing the value.
        /// </param>
        /// <returns>
        /// The deserialized instance of <see cref="RemoveSigningAuthorityNotificationMessage"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveSigningAuthorityNotificationMessage? TryGetRemoveSigningAuthorityNotificationMessage(
            this JsonElement element,
            string propertyName) =>
            element.TryGetObject(propertyName, static element => GetRemoveSigningAuthorityNotificationMessage(element));
    
        /// <summary>
        /// Deserializes an array of <see cref="RemoveSigningAuthorityNotificationMessage"/> from a <see cref="JsonElement"/>.
        /// </summary>
        /// <param name="element">
        /// The <see cref="JsonElement"/> to deserialize.
        /// </param>
        /// <returns>
        /// The deserialized array of <see cref="RemoveSigningAuthorityNotificationMessage"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveSigningAuthorityNotificationMessage> GetRemoveSigningAuthorityNotificationMessageArray(
            this JsonElement element) =>
            element.GetObjectArray(static element => element.GetRemoveSigningAuthorityNotificationMessage());
    
        /// <summary>
        /// Deserializes an array of <see cref="RemoveSigningAuthorityNotificationMessage"/> from a <see cref="JsonElement"/>.
        /// </summary>
        /// <param name="element">
        /// The <see cref="JsonElement"/> to deserialize.
        /// </param>
        /// <param name="propertyName">
        /// The name of the JSON property containing the value.
        /// </param>
        /// <returns>
        /// The deserialized array of <see cref="RemoveSigningAuthorityNotificationMessage"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveSigningAuthorityNotificationMessage> GetRemoveSigningAuthorityNotificationMessageArray(
            this JsonElement element,
            string propertyName) =>
            element.GetObjectArray(propertyName, static element => element.GetRemoveSigningAuthorityNotificationMessage());
    
        /// <summary>
        /// Deserializes an array of <see cref="RemoveSigningAuthorityNotificationMessage"/> from a <see cref="JsonElement"/>.
        /// </summary>
        /// <param name="element">
        /// The <see cref="JsonElement"/> to deserialize.
        /// </param>
        /// <param name="propertyName">
        /// The name of the JSON property containing the value.
        /// </param>
        /// <returns>
        /// The deserialized array of <see cref="RemoveSigningAuthorityNotificationMessage"/>, or <see langword="null"/> if the property does not exist.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveSigningAuthorityNotificationMessage>? TryGetRemoveSigningAuthorityNotificationMessageArray(
            this JsonElement element,
            string propertyName) =>
            element.TryGetObjectArray(propertyName, static element => element.GetRemoveSigningAuthorityNotificationMessage());
    }
    /// <summary>
    /// Supporting XML deserialization methods for <see cref="RemoveSigningAuthorityNotificationMessage"/>.
    /// </summary>
    public static class RemoveSigningAuthorityNotificationMessageXmlSerializer
    {
        /// <summary>
        /// Deserializes an instance of <see cref="RemoveSigningAuthorityNotificationMessage"/> from an <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">
        /// The <see cref="XmlElement"/> to deserialize.
        /// </param>
        /// <param name="defaultPrefix">
        /// The default prefix to use when resolving namespaces.
        /// </param>
        /// <param name="nsmgr">
        /// The <see cref="XmlNamespaceManager"/> to use when resolving namespaces.
        /// </param>
        /// <returns>
        /// The deserialized instance of <see cref="RemoveSigningAuthorityNotificationMessage"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveSigningAuthorityNotificationMessage GetRemoveSigningAuthorityNotificationMessageFromElement(
            this XmlElement xmlElement,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null) =>
            new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    
        /// <summary>
        /// Deserializes an instance of <see cref="RemoveSigningAuthorityNotificationMessage"/> from an <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">
        /// The <see cref="XmlElement"/> to deserialize.
        /// </param>
        /// <param name="propertyName">
        /// The name of the XML element containing the value.
        /// </param>
        /// <param name="defaultPrefix">
        /// The default prefix to use when resolving namespaces.
        /// </param>
        /// <param name="nsmgr">
        /// The <see cref="XmlNamespaceManager"/> to use when resolving namespaces.
        /// </param>
        /// <returns>
        /// The deserialized instance of <see cref="RemoveSigningAuthorityNotificationMessage"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveSigningAuthorityNotificationMessage GetRemoveSigningAuthorityNotificationMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSigningAuthorityNotificationMessageFromElement);
    
        /// <summary>
        /// Deserializes an instance of <see cref="RemoveSigningAuthorityNotificationMessage"/> from an <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">
        /// The <see cref="XmlElement"/> to deserialize.
        /// </param>
        /// <param name="propertyName">
        /// The name of the XML element containing the value.
        /// </param>
        /// <param name="defaultPrefix">
        /// The default prefix to use when resolving namespaces.
        /// </param>
        /// <param name="nsmgr">
        /// The <see cref="XmlNamespaceManager"/> to use when resolving namespaces.
        /// </param>
        /// <returns>
        /// The deserialized instance of <see cref="RemoveSigningAuthorityNotificationMessage"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveSigningAuthorityNotificationMessage? TryGetRemoveSigningAuthorityNotificationMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSigningAuthorityNotificationMessageFromElement);
    
        /// <summary>
        /// Deserializes an array of <see cref="RemoveSigningAuthorityNotificationMessage"/> from an <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">
        /// The <see cref="XmlElement"/> to deserialize.
        /// </param>
        /// <param name="propertyName">
        /// The name of the XML element containing the value.
        /// </param>
        /// <param name="defaultPrefix">
        /// The default prefix to use when resolving namespaces.
        /// </param>
        /// <param name="nsmgr">
        /// The <see cref="XmlNamespaceManager"/> to use when resolving namespaces.
        /// </param>
        /// <returns>
        /// The deserialized array of <see cref="RemoveSigningAuthorityNotificationMessage"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveSigningAuthorityNotificationMessage> GetRemoveSigningAuthorityNotificationMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSigningAuthorityNotificationMessageFromElement);
    
        /// <summary>
        /// Deserializes an array of <see cref="RemoveSigningAuthorityNotificationMessage"/> from an <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">
        /// The <see cref="XmlElement"/> to deserialize.
        /// </param>
        /// <param name="propertyName">
        /// The name of the XML element containing the value.
        /// </param>
        /// <param name="defaultPrefix">
        /// The default prefix to use when resolving namespaces.
        /// </param>
        /// <param name="nsmgr">
        /// The <see cref="XmlNamespaceManager"/> to use when resolving namespaces.
        /// </param>
        /// <returns>
        /// The deserialized array of <see cref="RemoveSigningAuthorityNotificationMessage"/>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveSigningAuthorityNotificationMessage>? TryGetRemoveSigningAuthorityNotificationMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSigningAuthorityNotificationMessageFromElement);
    }
}
