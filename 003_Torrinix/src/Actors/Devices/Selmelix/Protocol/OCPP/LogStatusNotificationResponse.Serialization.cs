using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Text;
using Torrinix.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    /// <summary>
    /// JSON amd XML serializer helper class for LogStatusNotificationResponse.
    /// </summary>
    public static class LogStatusNotificationResponseJsonSerializer
    {
        /// <summary>
        /// Gets the value of a LogStatusNotificationResponse from a JSON node.
        /// </summary>
        /// <param name="element">The JSON element that contains the LogStatusNotificationResponse.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LogStatusNotificationResponse GetLogStatusNotificationResponse(this JsonElement element)
        {
            // This overload is the single conversion step for the JSON side of this class: the
            // property, optional and array readers below all pass it as their delegate, so any
            // change here changes what every one of them returns. It does no checking of its own,
            // and every check on the element's kind or content happens in the
            // LogStatusNotificationResponse constructor it calls.
            return new LogStatusNotificationResponse(element);
        }

        /// <summary>
        /// Gets the value of a LogStatusNotificationResponse from a JSON node that contains the data in
        /// a specific property of its children.
        /// Throw an exception if the property is not present in the node or if the value is not an LogStatusNotificationResponse.
        /// If the property is present but with a null value or if the value is not an LogStatusNotificationResponse, the function
        /// will return null.
        /// </summary>
        /// <param name="element">The JSON element that contains the LogStatusNotificationResponse.</param>
        /// <param name="propertyName">The key that contains the LogStatusNotificationResponse.</param>
        /// <returns>
        /// If the element's child for the key is found and it is null, or if the value is not an LogStatusNotificationResponse,
        /// then null is returned. Otherwise, the LogStatusNotificationResponse value is returned.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LogStatusNotificationResponse GetLogStatusNotificationResponse(this JsonElement element, string propertyName) => element.GetObject<LogStatusNotificationResponse>(propertyName, GetLogStatusNotificationResponse);

        /// <summary>
        /// Gets the value of a LogStatusNotificationResponse from a JSON node that contains the data in
        /// a specific property of its children.
        /// Throw an exception if the property is not present in the node or if the value is not an LogStatusNotificationResponse.
        /// If the property is present but with a null value or if the value is not an LogStatusNotificationResponse, the function
        /// will return null.
        /// </summary>
        /// <param name="element">The JSON element that contains the LogStatusNotificationResponse.</param>
        /// <param name="propertyName">The key that contains the LogStatusNotificationResponse.</param>
        /// <returns>
        /// If the element's child for the key is found and it is null, or if the value is not an LogStatusNotificationResponse,
        /// then null is returned. Otherwise, the LogStatusNotificationResponse value is returned.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LogStatusNotificationResponse? TryGetLogStatusNotificationResponse(this JsonElement element, string propertyName) => element.TryGetObject<LogStatusNotificationResponse>(propertyName, GetLogStatusNotificationResponse);

        /// <summary>
        /// Gets a JSON array of LogStatusNotificationResponse from a JSON node.
        /// Throw an exception if the element is not an array of LogStatusNotificationResponse.
        /// If any of the elements in the array are invalid, they are not added to the array.
        /// </summary>
        /// <param name="element">The JSON element that contains the LogStatusNotificationResponse items.</param>
        /// <returns>Returns an array of LogStatusNotificationResponse values.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LogStatusNotificationResponse> GetLogStatusNotificationResponseArray(this JsonElement element) => element.GetObjectArray<LogStatusNotificationResponse>(GetLogStatusNotificationResponse);

        /// <summary>
        /// Gets a JSON array of LogStatusNotificationResponse from a JSON node that contains the data in
        /// a specific property of its children or null if it is not an array.
        /// Throws an exception if the property does not exist.
        /// If any of the elements in the array are invalid, they are not added to the array.
        /// </summary>
        /// <param name="element">The JSON element that contains the LogStatusNotificationResponse items.</param>
        /// <param name="propertyName">The key that contains the LogStatusNotificationResponse items.</param>
        /// <returns>
        /// Returns an array of LogStatusNotificationResponse values.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LogStatusNotificationResponse> GetLogStatusNotificationResponseArray(this JsonElement element, string propertyName) => element.GetObjectArray<LogStatusNotificationResponse>(propertyName, GetLogStatusNotificationResponse);

        /// <summary>
        /// Gets a JSON array of LogStatusNotificationResponse from a JSON node that contains the data in
        /// a specific property of its children or null if it is not an array.
        /// If any of the elements in the array are invalid, they are not added to the array.
        /// </summary>
        /// <param name="element">The JSON element that contains the LogStatusNotificationResponse items.</param>
        /// <param name="propertyName">The key that contains the LogStatusNotificationResponse items.</param>
        /// <returns>Returns an array of LogStatusNotificationResponse values. If the key is not found, then null is returned.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LogStatusNotificationResponse>? TryGetLogStatusNotificationResponseArray(this JsonElement element, string propertyName) => element.TryGetObjectArray<LogStatusNotificationResponse>(propertyName, GetLogStatusNotificationResponse);
    }

    /// <summary>
    /// Extension class to read LogStatusNotificationResponse XML property values
    /// </summary>
    public static class LogStatusNotificationResponseXmlSerializer
    {
        /// <summary>
        /// Returns a LogStatusNotificationResponse XML element from an XmlElement node.
        /// </summary>
        /// <param name="xmlElement">The XmlElement node that contains the LogStatusNotificationResponse value.</param>
        /// <param name="defaultPrefix">The default namespace prefix for the element names.</param>
        /// <param name="nsmgr">An XML manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// Returns the required LogStatusNotificationResponse value. Exceptions are raised if the input object is not an LogStatusNotificationResponse.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LogStatusNotificationResponse GetLogStatusNotificationResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

        /// <summary>
        /// Returns a LogStatusNotificationResponse XML element from an XmlElement node that contains the data in a
        /// child node for the specified key. 
        /// Exceptions are raised if the child node is not found or if the child node is not an LogStatusNotificationResponse.
        /// </summary>
        /// <param name="xmlElement">The XmlElement node that contains the child element that contains the LogStatusNotificationResponse value.</param>
        /// <param name="propertyName">The name of the element that contains the LogStatusNotificationResponse value.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for the elements. It can be null. If it is null the prefix "ns" will be used.</param>
        /// <param name="nsmgr">An XML namespace manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// Returns the required LogStatusNotificationResponse value. Exceptions are raised if the input object is not an LogStatusNotificationResponse.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LogStatusNotificationResponse GetLogStatusNotificationResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement<LogStatusNotificationResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetLogStatusNotificationResponseFromElement);

        /// <summary>
        /// Returns a LogStatusNotificationResponse XML element from an XmlElement node that contains the data in a
        /// child node for the specified key. 
        /// Exceptions are raised if the child node is not an LogStatusNotificationResponse.
        /// </summary>
        /// <param name="xmlElement">The XmlElement node that contains the child element that contains the LogStatusNotificationResponse value.</param>
        /// <param name="propertyName">The name of the element that contains the LogStatusNotificationResponse value.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for the elements. It can be null. If it is null the prefix "ns" will be used.</param>
        /// <param name="nsmgr">An XML namespace manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// Returns the required LogStatusNotificationResponse value.
        /// If the child node is not found, then null is returned.
        /// Exceptions are raised if the input object is not an LogStatusNotificationResponse.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LogStatusNotificationResponse? TryGetLogStatusNotificationResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement<LogStatusNotificationResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetLogStatusNotificationResponseFromElement);

        /// <summary>
        /// Returns an array of LogStatusNotificationResponse from an XmlElement node that contains the data in a
        /// child node for the specified key. 
        /// Exceptions are raised if the child node is not an array or if any of the elements is not an LogStatusNotificationResponse.
        /// </summary>
        /// <param name="xmlElement">The XmlElement node that contains the child element that contains the LogStatusNotificationResponse array values.</param>
        /// <param name="propertyName">The name of the element that contains the LogStatusNotificationResponse array values.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for the elements. It can be null. If it is null the prefix "ns" will be used.</param>
        /// <param name="nsmgr">An XML namespace manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// Returns an array of LogStatusNotificationResponse values.
        /// Exceptions are raised if the input object is not an array or if any of the elements is not an LogStatusNotificationResponse.
        /// </returns>

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LogStatusNotificationResponse> GetLogStatusNotificationResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement<LogStatusNotificationResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetLogStatusNotificationResponseFromElement);

        /// <summary>
        /// Returns an array of LogStatusNotificationResponse values from an XmlElement node that contains the data in a
        /// child node for the specified key. 
        /// Exceptions are raised if the child node is not an array.
        /// </summary>
        /// <param name="xmlElement">The XmlElement node that contains the child element that contains the LogStatusNotificationResponse array values.</param>
        /// <param name="propertyName">The name of the element that contains the LogStatusNotificationResponse array values.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for the elements. It can be null. If it is null the prefix "ns" will be used.</param>
        /// <param name="nsmgr">An XML namespace manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// Returns an array of LogStatusNotificationResponse values.
        /// If the child node is not found, then null is returned.
        /// Exceptions are raised if the input object is not an array or if any of the elements is not an LogStatusNotificationResponse.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<LogStatusNotificationResponse>? TryGetLogStatusNotificationResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement<LogStatusNotificationResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetLogStatusNotificationResponseFromElement);
    }
}
