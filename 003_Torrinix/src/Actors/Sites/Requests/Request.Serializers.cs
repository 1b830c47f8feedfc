/*
 * Extension methods turn JSON and XML elements into RemoveElectricVehicleRequestMessage instances,
 * as one object, from a named property or as a list. Each overload either calls an internal
 * constructor directly or passes a static factory lambda to the shared object and array helpers.
 * The XML overloads resolve a missing prefix to "ns" and a missing namespace manager to the
 * element's DefaultNamespaceManager, then pass both on.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites.Requests
{
    public static class RemoveElectricVehicleRequestMessageJsonSerializer
    {
        /// <summary>
        /// This is the single-element entry point that every other JSON overload here reaches
        /// through its lambda.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveElectricVehicleRequestMessage GetRemoveElectricVehicleRequestMessage(this JsonElement element)
        {
            return new RemoveElectricVehicleRequestMessage(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveElectricVehicleRequestMessage GetRemoveElectricVehicleRequestMessage(this JsonElement element, string propertyName)
        {
            // A static lambda keeps the callback free of captured state, and GetObject handles
            // looking up propertyName.
            return element.GetObject(propertyName, static (jsonElement) => jsonElement.GetRemoveElectricVehicleRequestMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveElectricVehicleRequestMessage TryGetRemoveElectricVehicleRequestMessage(this JsonElement element, string propertyName)
        {
            // The outcome for an unreadable property comes from TryGetObject, not from this
            // wrapper.
            return element.TryGetObject(propertyName, static (jsonElement) => jsonElement.GetRemoveElectricVehicleRequestMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveElectricVehicleRequestMessage> GetRemoveElectricVehicleRequestMessageArray(this JsonElement element)
        {
            // The whole element is read as an array, and each item becomes one request message.
            return element.GetObjectArray(static (jsonElement) => jsonElement.GetRemoveElectricVehicleRequestMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveElectricVehicleRequestMessage> GetRemoveElectricVehicleRequestMessageArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, static (jsonElement) => jsonElement.GetRemoveElectricVehicleRequestMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveElectricVehicleRequestMessage> TryGetRemoveElectricVehicleRequestMessageArray(this JsonElement element, string propertyName)
        {
            // This is the array form of TryGet, built on TryGetObjectArray with the same per-item
            // factory.
            return element.TryGetObjectArray(propertyName, static (jsonElement) => jsonElement.GetRemoveElectricVehicleRequestMessage());
        }
    }

    public static class RemoveElectricVehicleRequestMessageXmlSerializer
    {
        /// <summary>
        /// A null prefix becomes "ns" and a null manager comes from the element, so a call with
        /// only the element still parses.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveElectricVehicleRequestMessage GetRemoveElectricVehicleRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return new RemoveElectricVehicleRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveElectricVehicleRequestMessage GetRemoveElectricVehicleRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The null-conditional call guards against a null element passed to the lambda, and
            // the ! asserts a non-null result to the compiler only.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement?.GetRemoveElectricVehicleRequestMessageFromElement(defaultPrefix, nsmgr))!;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveElectricVehicleRequestMessage TryGetRemoveElectricVehicleRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This overload has no ! on the result, so the nullable outcome of the TryGet helper
            // passes straight to the caller.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement?.GetRemoveElectricVehicleRequestMessageFromElement(defaultPrefix, nsmgr));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveElectricVehicleRequestMessage> GetRemoveElectricVehicleRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The prefix and manager are resolved once before the helper runs, and every item in
            // the list shares them.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement?.GetRemoveElectricVehicleRequestMessageFromElement(defaultPrefix, nsmgr))!;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveElectricVehicleRequestMessage> TryGetRemoveElectricVehicleRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the TryGet array variant; it parses each item with the same factory and
            // resolved namespace settings as the overloads above.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement?.GetRemoveElectricVehicleRequestMessageFromElement(defaultPrefix, nsmgr))!;
        }
    }
}
