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
    /// JSON amd XML serializer helper class for DisplayMessageStatus.
    /// </summary>
    public static class DisplayMessageStatusJsonSerializer
    {
        /// <summary>
        /// Gets the value of a DisplayMessageStatus from a JSON node that contains the data in
        /// its element value.
        /// </summary>
        /// <param name="element">The JSON element that contains the DisplayMessageStatus.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DisplayMessageStatus GetDisplayMessageStatus(this JsonElement element) => element.GetStringEnum<DisplayMessageStatus>();

        /// <summary>
        /// Gets the value of a DisplayMessageStatus from a JSON node that contains the data in
        /// a specific property of its children.
        /// </summary>
        /// <param name="element">The JSON element that contains the DisplayMessageStatus.</param>
        /// <param name="propertyName">The key that contains the DisplayMessageStatus.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DisplayMessageStatus GetDisplayMessageStatus(this JsonElement element, string propertyName) => element.GetStringEnum<DisplayMessageStatus>(propertyName);

        /// <summary>
        /// Tries to get the value of a DisplayMessageStatus from a JSON node that contains the data in
        /// a specific property of its children.
        /// Returns null if the property is not present in the node or if its value is not an DisplayMessageStatus.
        /// </summary>
        /// <param name="element">The JSON element that contains the DisplayMessageStatus.</param>
        /// <param name="propertyName">The key that contains the DisplayMessageStatus.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DisplayMessageStatus? TryGetDisplayMessageStatus(this JsonElement element, string propertyName) => element.TryGetStringEnum<DisplayMessageStatus>(propertyName);

        /// <summary>
        /// Gets a JSON array of DisplayMessageStatus from a JSON node. 
        /// Throws an exception if the element is not an array.
        /// If any of the elements in the array are invalid, they are not added to the array.
        /// </summary>
        /// <param name="element">The JSON element that contains the DisplayMessageStatus items.</param>
        /// <returns>Returns an array of DisplayMessageStatus values.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DisplayMessageStatus> GetDisplayMessageStatusArray(this JsonElement element) => element.GetStringEnumArray<DisplayMessageStatus>();

        /// <summary>
        /// Gets a JSON array of DisplayMessageStatus from a JSON node that contains the data in
        /// a specific property of its children.
        /// Throws an exception if the property doesnot exist or if it is not an array.
        /// If any of the elements in the array are invalid, they are not added to the array.
        /// </summary>
        /// <param name="element">The JSON element that contains the DisplayMessageStatus arrays.</param>
        /// <param name="propertyName">The JSON name of the property that contains the DisplayMessageStatus array.</param>
        /// <returns>
        /// Returns an array of DisplayMessageStatus values.
        /// Throws an exception if the property does not exist or if it is not an array.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DisplayMessageStatus> GetDisplayMessageStatusArray(this JsonElement element, string propertyName) => element.GetStringEnumArray<DisplayMessageStatus>(propertyName);

        /// <summary>
        /// Gets a JSON array of DisplayMessageStatus from a JSON node that contains the data in
        /// a specific property of its children.
        /// Returns null if the property does not exist or if it is not an array.
        /// If any of the elements in the array are invalid, they are not added to the array.
        /// </summary>
        /// <param name="element">The JSON element that contains the DisplayMessageStatus items.</param>
        /// <param name="propertyName">The key that contains the DisplayMessageStatus items.</param>
        /// <returns>Returns an array of DisplayMessageStatus values. If the key is not found or it is not an array, this method returns null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DisplayMessageStatus>? TryGetDisplayMessageStatusArray(this JsonElement element, string propertyName) => element.TryGetStringEnumArray<DisplayMessageStatus>(propertyName);
    }

    /// <summary>
    /// Extension class to read DisplayMessageStatus XML property values
    /// </summary>
    public static class DisplayMessageStatusXmlSerializer
    {
        /// <summary>
        /// Returns a DisplayMessageStatus value from an XmlElement node that contains the data in a
        /// its element value. 
        /// Throws exceptions if the object is invalid.
        /// </summary>
        /// <param name="element">The XmlElement node that contains the DisplayMessageStatus value.</param>
        /// <returns>Returns the required DisplayMessageStatus value. Throws exceptions if the required value does not exist or it is invalid.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DisplayMessageStatus GetDisplayMessageStatusFromElement(this XmlElement element) => element.GetStringEnumFromElement<DisplayMessageStatus>();

        /// <summary>
        /// Returns a DisplayMessageStatus value from an XmlElement node that contains the data in a
        /// child node for the specified key. 
        /// Throws exceptions if the child node is not found or if it is invalid.
        /// </summary>
        /// <param name="element">The XmlElement node that contains the child element that contains the DisplayMessageStatus value.</param>
        /// <param name="propertyName">The name of the element that contains the DisplayMessageStatus value.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for the elements. It can be null. If it is null the prefix "ns" will be used.</param>
        /// <param name="nsmgr">An XML namespace manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// Returns the required DisplayMessageStatus value.
        /// Throws exceptions if the child node with the specified name doesnot exist or if it is invalid.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DisplayMessageStatus GetDisplayMessageStatusFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumFromElement<DisplayMessageStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Returns aDisplayMessageStatusvalue from an XmlElement node that contains the data in a child node for the
        /// specified key.  
        /// Returns null if the child node is not found or if it is invalid.
        /// </summary>
        /// <param name="element">The XmlElement node that contains the child element that contains the DisplayMessageStatus value.</param>
        /// <param name="propertyName">The name of the element that contains the DisplayMessageStatus value.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for the elements. It can be null. If it is null the prefix "ns" will be used.</param>
        /// <param name="nsmgr">An XML namespace manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// Returns the required DisplayMessageStatus value.
        /// If the child node is not found or it is invalid, then null is returned.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DisplayMessageStatus? TryGetDisplayMessageStatusFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromElement<DisplayMessageStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Returns an array of DisplayMessageStatus values from an XmlElement node that contains the data in a
        /// child node for the specified key. 
        /// Throws exceptions if the child node doesnot exist, it is not an array, or if any of its elements is invalid.
        /// </summary>
        /// <param name="element">The XmlElement node that contains the child element that contains the DisplayMessageStatusarray values.</param>
        /// <param name="propertyName">The name of the element that contains the DisplayMessageStatus array values.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for the elements. It can be null. If it is null the prefix "ns" will be used.</param>
        /// <param name="nsmgr">An XML namespace manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// Returns an array of DisplayMessageStatus values.
        /// Throws exceptions if the child node wit the specified name does not exist, is not an array, or if any of its elements is invalid.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DisplayMessageStatus> GetDisplayMessageStatusArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromElement<DisplayMessageStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Returns an array of DisplayMessageStatus values from an XmlElement node that contains the data in a
        /// child node for the specified key. 
        /// Returns null if the child node cannot be found, it is not an array, or if any of its elements is not an DisplayMessageStatus.
        /// </summary>
        /// <param name="element">The XmlElement node that contains the child element that contains the DisplayMessageStatus array values.</param>
        /// <param name="propertyName">The name of the element that contains the DisplayMessageStatus array values.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for the elements. It can be null. If it is null the prefix "ns" will be used.</param>
        /// <param name="nsmgr">An XML namespace manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// Returns an array of DisplayMessageStatus values.
        /// If the child node does not exist, it is not an array, or if any of its elements is invalid, then null is returned.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DisplayMessageStatus>? TryGetDisplayMessageStatusArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromElement<DisplayMessageStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
        /// <summary>
        /// Gets the value of an DisplayMessageStatus from an XmlElement's attribute with the specified name.
        /// Throws an exception if the property is not present in the element or if its valiue is not an DisplayMessageStatus.
        /// If the property is present but empty, the function returns null.
        /// </summary>
        /// <param name="element">The XML element that contains the DisplayMessageStatus.</param>
        /// <param name="propertyName">The name of the attribute that contains the DisplayMessageStatus.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for the elements. It can be null. If it is null the prefix "ns" will be used.</param>
        /// <param name="nsmgr">An XML namespace manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// If the element's attribute for the specified name is found and it is an empty string, 
        /// or if its value is not an DisplayMessageStatus, then null is returned. Otherwise, the DisplayMessageStatus value is returned.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DisplayMessageStatus GetDisplayMessageStatusFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumFromAttribute<DisplayMessageStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Tries to get the value of an DisplayMessageStatus from an XmlElement's attribute with the specified name.
        /// If the property is present but empty, or if its valiue is not an DisplayMessageStatus.
        /// </summary>
        /// <param name="element">The XML element that contains the DisplayMessageStatus.</param>
        /// <param name="propertyName">The name of the attribute that contains the DisplayMessageStatus.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for the elements. It can be null. If it is null the prefix "ns" will be used.</param>
        /// <param name="nsmgr">An XML namespace manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// If the element's attribute for the specified name is found and it is an empty string, 
        /// or if its value is not an DisplayMessageStatus, then null is returned. Otherwise, the DisplayMessageStatus value is returned.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DisplayMessageStatus? TryGetDisplayMessageStatusFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromAttribute<DisplayMessageStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Gets an array of DisplayMessageStatus values from an XmlElement's attribute with the specified name.
        /// Throws an exception if the displayName array is not found or if any of its items is not a valid DisplayMessageStatus.
        /// </summary>
        /// <param name="element">The XmlElement that contains the DisplayMessageStatus items.</param>
        /// <param name="propertyName">The attribute name of the DisplayMessageStatus items.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for the elements. It can be null. If it is null the prefix "ns" will be used.</param>
        /// <param name="nsmgr">An XML namespace manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// Returns an array of DisplayMessageStatus values.
        /// Throws an exception if the displayName array is not found or if any of its items is not a valid DisplayMessageStatus.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DisplayMessageStatus> GetDisplayMessageStatusArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromAttribute<DisplayMessageStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Tries to get an array of DisplayMessageStatus values from an XmlElement's attribute with the specified name.
        /// Returns null if the DisplayMessageStatus array is not found or if any of its items is not a valid DisplayMessageStatus.
        /// </summary>
        /// <param name="element">The XmlElement that contains the DisplayMessageStatus items.</param>
        /// <param name="propertyName">The attribute name of the DisplayMessageStatus items.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for the elements. It can be null. If it is null the prefix "ns" will be used.</param>
        /// <param name="nsmgr">An XML namespace manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// Returns an array of DisplayMessageStatus values.
        /// Returns null if the DisplayMessageStatus array is not found or if any of its items is not a valid DisplayMessageStatus.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DisplayMessageStatus>? TryGetDisplayMessageStatusArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromAttribute<DisplayMessageStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
