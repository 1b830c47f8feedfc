/*
 * Extension methods turn JSON and XML elements into RemoveElectricVehicleNotificationMessage
 * instances, either one at a time, from a named property or as lists. Every path ends in one of
 * the message's internal constructors. The JSON side passes a static factory lambda to the shared
 * GetObject, TryGetObject, GetObjectArray and TryGetObjectArray helpers. The XML side does the
 * same with the FromElement helpers and first resolves a null prefix to "ns" and a null namespace
 * manager to the element's DefaultNamespaceManager.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites.Requests
{
    public static class RemoveElectricVehicleNotificationMessageJsonSerializer
    {
        /// <summary>
        /// This is the base conversion that the other JSON overloads call for each element they
        /// pick out.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveElectricVehicleNotificationMessage GetRemoveElectricVehicleNotificationMessage(this JsonElement element)
        {
            return new RemoveElectricVehicleNotificationMessage(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveElectricVehicleNotificationMessage GetRemoveElectricVehicleNotificationMessage(this JsonElement element, string propertyName)
        {
            // The lambda is static, so it captures nothing, and the helper decides how the named
            // property is found and handed to it.
            return element.GetObject(propertyName, static (jsonElement) => jsonElement.GetRemoveElectricVehicleNotificationMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveElectricVehicleNotificationMessage TryGetRemoveElectricVehicleNotificationMessage(this JsonElement element, string propertyName)
        {
            // This is the TryGetObject counterpart of the overload above; what it returns when the
            // property cannot be read depends on that helper.
            return element.TryGetObject(propertyName, static (jsonElement) => jsonElement.GetRemoveElectricVehicleNotificationMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveElectricVehicleNotificationMessage> GetRemoveElectricVehicleNotificationMessageArray(this JsonElement element)
        {
            // This overload treats the element itself as the array, and each item goes through the
            // same single-element factory.
            return element.GetObjectArray(static (jsonElement) => jsonElement.GetRemoveElectricVehicleNotificationMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveElectricVehicleNotificationMessage> GetRemoveElectricVehicleNotificationMessageArray(this JsonElement element, string propertyName)
        {
            // This overload works like the previous one, but the array is taken from the named
            // property instead of the element itself.
            return element.GetObjectArray(propertyName, static (jsonElement) => jsonElement.GetRemoveElectricVehicleNotificationMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveElectricVehicleNotificationMessage> TryGetRemoveElectricVehicleNotificationMessageArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, static (jsonElement) => jsonElement.GetRemoveElectricVehicleNotificationMessage());
        }
    }

    public static class RemoveElectricVehicleNotificationMessageXmlSerializer
    {
        /// <summary>
        /// Omitting both optional arguments means the prefix "ns" and the element's
        /// DefaultNamespaceManager are used.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveElectricVehicleNotificationMessage GetRemoveElectricVehicleNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return new RemoveElectricVehicleNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveElectricVehicleNotificationMessage GetRemoveElectricVehicleNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The resolved prefix and manager are passed on to the lambda. The null-conditional
            // call yields null for a null element, and the trailing ! only silences the nullable
            // warning on the result.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement?.GetRemoveElectricVehicleNotificationMessageFromElement(defaultPrefix, nsmgr))!;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveElectricVehicleNotificationMessage TryGetRemoveElectricVehicleNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Unlike the Get overloads, this one has no trailing !, so the nullable result of the
            // lambda flows through unchanged.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement?.GetRemoveElectricVehicleNotificationMessageFromElement(defaultPrefix, nsmgr));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveElectricVehicleNotificationMessage> GetRemoveElectricVehicleNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The same prefix and manager defaults apply to each array item, because they are
            // resolved once and passed to every lambda call.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement?.GetRemoveElectricVehicleNotificationMessageFromElement(defaultPrefix, nsmgr))!;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveElectricVehicleNotificationMessage> TryGetRemoveElectricVehicleNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the TryGet array form; it uses the same resolved defaults and the same
            // element factory as the overloads above.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement?.GetRemoveElectricVehicleNotificationMessageFromElement(defaultPrefix, nsmgr))!;
        }
    }
}
