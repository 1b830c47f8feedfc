/*
 * Builds SelmelixGetForecastRequest objects from XmlElement nodes. The first overload wraps the
 * given element directly in the type's XML constructor. Every other overload takes a child name
 * and hands the work to the generic object or array helpers, passing the first overload as the
 * factory that turns a matched element into an object. Each overload resolves the prefix and
 * namespace manager defaults before it delegates, so the helper and factory receive the resolved
 * values rather than nulls.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// Extension methods that read SelmelixGetForecastRequest from XML. Each overload falls back to
    /// prefix "ns" bound to the IEEE 2030.5 namespace when the caller passes no prefix or namespace
    /// manager.
    /// </summary>
    public static class SelmelixGetForecastRequestXmlSerializer
    {
        /// <summary>
        /// Use this overload when xmlElement is the request element itself. A fresh default
        /// namespace manager is built on every call that omits nsmgr, so a caller reading many
        /// elements can pass one in to reuse it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastRequest GetSelmelixGetForecastRequestFromElement(this XmlElement xmlElement, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
        {
            return new SelmelixGetForecastRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastRequest GetSelmelixGetForecastRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
        {
            // The method group GetSelmelixGetForecastRequestFromElement resolves to the
            // three-parameter overload above, which is the shape of the factory delegate this
            // helper is given.
            return xmlElement.GetObjectFromElement<SelmelixGetForecastRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetForecastRequestFromElement);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetForecastRequest? TryGetSelmelixGetForecastRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
        {
            return xmlElement.TryGetObjectFromElement<SelmelixGetForecastRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetForecastRequestFromElement);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastRequest> GetSelmelixGetForecastRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
        {
            return xmlElement.GetObjectArrayFromElement<SelmelixGetForecastRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetForecastRequestFromElement);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetForecastRequest>? TryGetSelmelixGetForecastRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
        {
            // Unlike the Get array form, this one has a nullable list type, so callers must handle
            // null.
            return xmlElement.TryGetObjectArrayFromElement<SelmelixGetForecastRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGetForecastRequestFromElement);
        }
    }
}
