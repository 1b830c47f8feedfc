/*
 * Provides extension methods that build SetConfigurationGrainRequestMessage instances from JSON
 * elements and XML elements, singly, from a named property or child, or as lists. In each class
 * one method calls the record's JSON or XML constructor directly. The remaining methods hand that
 * method to a generic GetObject, TryGetObject or array helper as the per-item factory, so every
 * path ends in the same constructor. The XML methods also fill in defaults: a null prefix becomes
 * "ns" and a null namespace manager becomes the element's DefaultNamespaceManager().
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    /// <summary>
    /// On the JSON side no defaults are needed, so each overload passes the element and property
    /// name straight through.
    /// </summary>
    public static class SetConfigurationGrainRequestMessageJsonSerializer
    {
        /// <summary>
        /// A direct constructor call; the other JSON methods reach the record only through this
        /// method.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetConfigurationGrainRequestMessage GetSetConfigurationGrainRequestMessage(this JsonElement element) => new SetConfigurationGrainRequestMessage(element);
                                
        /// <summary>
        /// For the named property, GetObject receives this class's single-element method as the
        /// factory.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetConfigurationGrainRequestMessage GetSetConfigurationGrainRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetSetConfigurationGrainRequestMessage);

        /// <summary>
        /// Uses the same factory as the method above but routes through TryGetObject instead of
        /// GetObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetConfigurationGrainRequestMessage TryGetSetConfigurationGrainRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetSetConfigurationGrainRequestMessage);

        /// <summary>
        /// Builds one message per array entry; this overload reads the element itself, and the next
        /// two read a named property.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetConfigurationGrainRequestMessage> GetSetConfigurationGrainRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetSetConfigurationGrainRequestMessage);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetConfigurationGrainRequestMessage> GetSetConfigurationGrainRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetSetConfigurationGrainRequestMessage);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetConfigurationGrainRequestMessage> TryGetSetConfigurationGrainRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetSetConfigurationGrainRequestMessage);
    }    
    
    /// <summary>
    /// The null checks run on each call, so a caller that passes its own XmlNamespaceManager never
    /// calls DefaultNamespaceManager().
    /// </summary>
    public static class SetConfigurationGrainRequestMessageXmlSerializer
    {
        /// <summary>
        /// Deserialize a IEEE 2030.5 XML to a <see cref="SetConfigurationGrainRequestMessage"/>.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetConfigurationGrainRequestMessage GetSetConfigurationGrainRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => new SetConfigurationGrainRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

        /// <summary>
        /// Deserializer/allocator from a named child XML element to a <see cref="SetConfigurationGrainRequestMessage"/>.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetConfigurationGrainRequestMessage GetSetConfigurationGrainRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetConfigurationGrainRequestMessageFromElement);

        /// <summary>
        /// Try deserializer/allocator from a named child XML element to a <see cref="SetConfigurationGrainRequestMessage"/>.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetConfigurationGrainRequestMessage TryGetSetConfigurationGrainRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetConfigurationGrainRequestMessageFromElement);

        /// <summary>
        /// Each array entry is converted with the single-element method after the same prefix and
        /// namespace-manager defaults are applied; for example, a call with only propertyName uses
        /// "ns".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetConfigurationGrainRequestMessage> GetSetConfigurationGrainRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetConfigurationGrainRequestMessageFromElement);

        /// <summary>
        /// The Try form of the array reader; its defaults and factory match the method above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetConfigurationGrainRequestMessage> TryGetSetConfigurationGrainRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSetConfigurationGrainRequestMessageFromElement);        
    }
}
