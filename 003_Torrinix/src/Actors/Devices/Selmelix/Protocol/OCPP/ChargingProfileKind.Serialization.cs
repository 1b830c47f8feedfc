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
    /// JSON amd XML serializer helper class for ChargingProfileKind.
    /// </summary>
    public static class ChargingProfileKindJsonSerializer
    {
        /// <summary>
        /// Gets the value of a ChargingProfileKind from a JSON node that contains the data in
        /// its element value.
        /// </summary>
        /// <param name="element">The JSON element that contains the ChargingProfileKind.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingProfileKind GetChargingProfileKind(this JsonElement element) => element.GetStringEnum<ChargingProfileKind>();

        /// <summary>
        /// Gets the value of a ChargingProfileKind from a JSON node that contains the data in
        /// a specific property of its children.
        /// </summary>
        /// <param name="element">The JSON element that contains the ChargingProfileKind.</param>
        /// <param name="propertyName">The key that contains the ChargingProfileKind.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingProfileKind GetChargingProfileKind(this JsonElement element, string propertyName) => element.GetStringEnum<ChargingProfileKind>(propertyName);

        /// <summary>
        /// Tries to get the value of a ChargingProfileKind from a JSON node that contains the data in
        /// a specific property of its children.
        /// Returns null if the property is not present in the node or if its value is not an ChargingProfileKind.
        /// </summary>
        /// <param name="element">The JSON element that contains the ChargingProfileKind.</param>
        /// <param name="propertyName">The key that contains the ChargingProfileKind.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingProfileKind? TryGetChargingProfileKind(this JsonElement element, string propertyName) => element.TryGetStringEnum<ChargingProfileKind>(propertyName);

        /// <summary>
        /// Gets a JSON array of ChargingProfileKind from a JSON node. 
        /// Throws an exception if the element is not an array.
        /// If any of the elements in the array are invalid, they are not added to the array.
        /// </summary>
        /// <param name="element">The JSON element that contains the ChargingProfileKind items.</param>
        /// <returns>Returns an array of ChargingProfileKind values.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingProfileKind> GetChargingProfileKindArray(this JsonElement element) => element.GetStringEnumArray<ChargingProfileKind>();

        /// <summary>
        /// Gets a JSON array of ChargingProfileKind from a JSON node that contains the data in
        /// a specific property of its children.
        /// Throws an exception if the property doesnot exist or if it is not an array.
        /// If any of the elements in the array are invalid, they are not added to the array.
        /// </summary>
        /// <param name="element">The JSON element that contains the ChargingProfileKind arrays.</param>
        /// <param name="propertyName">The JSON name of the property that contains the ChargingProfileKind array.</param>
        /// <returns>
        /// Returns an array of ChargingProfileKind values.
        /// Throws an exception if the property does not exist or if it is not an array.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingProfileKind> GetChargingProfileKindArray(this JsonElement element, string propertyName) => element.GetStringEnumArray<ChargingProfileKind>(propertyName);

        /// <summary>
        /// Gets a JSON array of ChargingProfileKind from a JSON node that contains the data in
        /// a specific property of its children.
        /// Returns null if the property does not exist or if it is not an array.
        /// If any of the elements in the array are invalid, they are not added to the array.
        /// </summary>
        /// <param name="element">The JSON element that contains the ChargingProfileKind items.</param>
        /// <param name="propertyName">The key that contains the ChargingProfileKind items.</param>
        /// <returns>Returns an array of ChargingProfileKind values. If the key is not found or it is not an array, this method returns null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingProfileKind>? TryGetChargingProfileKindArray(this JsonElement element, string propertyName) => element.TryGetStringEnumArray<ChargingProfileKind>(propertyName);
    }

    /// <summary>
    /// Extension class to read ChargingProfileKind XML property values
    /// </summary>
    public static class ChargingProfileKindXmlSerializer
    {
        /// <summary>
        /// Returns a ChargingProfileKind value from an XmlElement node that contains the data in a
        /// its element value. 
        /// Throws exceptions if the object is invalid.
        /// </summary>
        /// <param name="element">The XmlElement node that contains the ChargingProfileKind value.</param>
        /// <returns>Returns the required ChargingProfileKind value. Throws exceptions if the required value does not exist or it is invalid.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingProfileKind GetChargingProfileKindFromElement(this XmlElement element) => element.GetStringEnumFromElement<ChargingProfileKind>();

        /// <summary>
        /// Returns a ChargingProfileKind value from an XmlElement node that contains the data in a
        /// child node for the specified key. 
        /// Throws exceptions if the child node is not found or if it is invalid.
        /// </summary>
        /// <param name="element">The XmlElement node that contains the child element that contains the ChargingProfileKind value.</param>
        /// <param name="propertyName">The name of the element that contains the ChargingProfileKind value.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for the elements. It can be null. If it is null the prefix "ns" will be used.</param>
        /// <param name="nsmgr">An XML namespace manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// Returns the required ChargingProfileKind value.
        /// Throws exceptions if the child node with the specified name doesnot exist or if it is invalid.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingProfileKind GetChargingProfileKindFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumFromElement<ChargingProfileKind>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Returns aChargingProfileKindvalue from an XmlElement node that contains the data in a child node for the
        /// specified key.  
        /// Returns null if the child node is not found or if it is invalid.
        /// </summary>
        /// <param name="element">The XmlElement node that contains the child element that contains the ChargingProfileKind value.</param>
        /// <param name="propertyName">The name of the element that contains the ChargingProfileKind value.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for the elements. It can be null. If it is null the prefix "ns" will be used.</param>
        /// <param name="nsmgr">An XML namespace manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// Returns the required ChargingProfileKind value.
        /// If the child node is not found or it is invalid, then null is returned.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingProfileKind? TryGetChargingProfileKindFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromElement<ChargingProfileKind>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Returns an array of ChargingProfileKind values from an XmlElement node that contains the data in a
        /// child node for the specified key. 
        /// Throws exceptions if the child node doesnot exist, it is not an array, or if any of its elements is invalid.
        /// </summary>
        /// <param name="element">The XmlElement node that contains the child element that contains the ChargingProfileKindarray values.</param>
        /// <param name="propertyName">The name of the element that contains the ChargingProfileKind array values.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for the elements. It can be null. If it is null the prefix "ns" will be used.</param>
        /// <param name="nsmgr">An XML namespace manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// Returns an array of ChargingProfileKind values.
        /// Throws exceptions if the child node wit the specified name does not exist, is not an array, or if any of its elements is invalid.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingProfileKind> GetChargingProfileKindArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromElement<ChargingProfileKind>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Returns an array of ChargingProfileKind values from an XmlElement node that contains the data in a
        /// child node for the specified key. 
        /// Returns null if the child node cannot be found, it is not an array, or if any of its elements is not an ChargingProfileKind.
        /// </summary>
        /// <param name="element">The XmlElement node that contains the child element that contains the ChargingProfileKind array values.</param>
        /// <param name="propertyName">The name of the element that contains the ChargingProfileKind array values.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for the elements. It can be null. If it is null the prefix "ns" will be used.</param>
        /// <param name="nsmgr">An XML namespace manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// Returns an array of ChargingProfileKind values.
        /// If the child node does not exist, it is not an array, or if any of its elements is invalid, then null is returned.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingProfileKind>? TryGetChargingProfileKindArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromElement<ChargingProfileKind>(propertyName, defaultPrefix ?? "ns", nsmgr);
        /// <summary>
        /// Gets the value of an ChargingProfileKind from an XmlElement's attribute with the specified name.
        /// Throws an exception if the property is not present in the element or if its valiue is not an ChargingProfileKind.
        /// If the property is present but empty, the function returns null.
        /// </summary>
        /// <param name="element">The XML element that contains the ChargingProfileKind.</param>
        /// <param name="propertyName">The name of the attribute that contains the ChargingProfileKind.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for the elements. It can be null. If it is null the prefix "ns" will be used.</param>
        /// <param name="nsmgr">An XML namespace manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// If the element's attribute for the specified name is found and it is an empty string, 
        /// or if its value is not an ChargingProfileKind, then null is returned. Otherwise, the ChargingProfileKind value is returned.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingProfileKind GetChargingProfileKindFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumFromAttribute<ChargingProfileKind>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Tries to get the value of an ChargingProfileKind from an XmlElement's attribute with the specified name.
        /// If the property is present but empty, or if its valiue is not an ChargingProfileKind.
        /// </summary>
        /// <param name="element">The XML element that contains the ChargingProfileKind.</param>
        /// <param name="propertyName">The name of the attribute that contains the ChargingProfileKind.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for the elements. It can be null. If it is null the prefix "ns" will be used.</param>
        /// <param name="nsmgr">An XML namespace manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// If the element's attribute for the specified name is found and it is an empty string, 
        /// or if its value is not an ChargingProfileKind, then null is returned. Otherwise, the ChargingProfileKind value is returned.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingProfileKind? TryGetChargingProfileKindFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumFromAttribute<ChargingProfileKind>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Gets an array of ChargingProfileKind values from an XmlElement's attribute with the specified name.
        /// Throws an exception if the displayName array is not found or if any of its items is not a valid ChargingProfileKind.
        /// </summary>
        /// <param name="element">The XmlElement that contains the ChargingProfileKind items.</param>
        /// <param name="propertyName">The attribute name of the ChargingProfileKind items.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for the elements. It can be null. If it is null the prefix "ns" will be used.</param>
        /// <param name="nsmgr">An XML namespace manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// Returns an array of ChargingProfileKind values.
        /// Throws an exception if the displayName array is not found or if any of its items is not a valid ChargingProfileKind.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingProfileKind> GetChargingProfileKindArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.GetStringEnumArrayFromAttribute<ChargingProfileKind>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// Tries to get an array of ChargingProfileKind values from an XmlElement's attribute with the specified name.
        /// Returns null if the ChargingProfileKind array is not found or if any of its items is not a valid ChargingProfileKind.
        /// </summary>
        /// <param name="element">The XmlElement that contains the ChargingProfileKind items.</param>
        /// <param name="propertyName">The attribute name of the ChargingProfileKind items.</param>
        /// <param name="defaultPrefix">The default namespace prefix to use for the elements. It can be null. If it is null the prefix "ns" will be used.</param>
        /// <param name="nsmgr">An XML namespace manager that contains the definition of namespace prefixes.</param>
        /// <returns>
        /// Returns an array of ChargingProfileKind values.
        /// Returns null if the ChargingProfileKind array is not found or if any of its items is not a valid ChargingProfileKind.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingProfileKind>? TryGetChargingProfileKindArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr) => element.TryGetStringEnumArrayFromAttribute<ChargingProfileKind>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
