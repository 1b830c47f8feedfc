/*
 * Builds HesApplicationSetEnrollmentStateRequest values from parsed JSON and from XML elements
 * through extension methods on JsonElement and XmlElement. Each method is a one-line wrapper. The
 * single-element forms call the type's JSON or XML constructor, and the property-name and array
 * forms pass those single-element forms to shared helpers as allocators. The XML forms fill in the
 * "ns" prefix and a 2030.5 namespace manager when the caller leaves them null.
 */
#nullable enable

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix.Actors.HesApplications.Edges;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Requests
{
    /// <summary>
    /// The Get and TryGet pairs differ in declared nullability: the Try forms may return null,
    /// while the Get forms here are declared non-nullable.
    /// </summary>
    public static class HesApplicationSetEnrollmentStateRequestJsonSerializer
    {
        /// <summary>
        /// Builds a request from an element the caller has already located; it is the allocator
        /// that every other method in this class hands to its helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationSetEnrollmentStateRequest GetHesApplicationSetEnrollmentStateRequest(this JsonElement element) => new(element);

        /// <summary>
        /// Looks up the named property through GetObject and builds the request with the overload
        /// above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationSetEnrollmentStateRequest GetHesApplicationSetEnrollmentStateRequest(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetHesApplicationSetEnrollmentStateRequest);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationSetEnrollmentStateRequest? TryGetHesApplicationSetEnrollmentStateRequest(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetHesApplicationSetEnrollmentStateRequest);

        /// <summary>
        /// Passes the element itself, not a named property, to the array helper, together with the
        /// same allocator.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationSetEnrollmentStateRequest> GetHesApplicationSetEnrollmentStateRequestArray(this JsonElement element) => element.GetObjectArray(GetHesApplicationSetEnrollmentStateRequest);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationSetEnrollmentStateRequest> GetHesApplicationSetEnrollmentStateRequestArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetHesApplicationSetEnrollmentStateRequest);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationSetEnrollmentStateRequest>? TryGetHesApplicationSetEnrollmentStateRequestArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetHesApplicationSetEnrollmentStateRequest);
    }

    /// <summary>
    /// Has the same shape as the JSON class, but every overload also carries a prefix and a
    /// namespace manager through to the request's XML constructor.
    /// </summary>
    public static class HesApplicationSetEnrollmentStateRequestXmlSerializer
    {
        /// <summary>
        /// The "ns" default matches the prefix given to DefaultNamespaceManager, so prefix and
        /// manager agree when the caller supplies neither; in that case a new manager is made on
        /// each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationSetEnrollmentStateRequest GetHesApplicationSetEnrollmentStateRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new(
                xmlElement: xmlElement,
                defaultPrefix: defaultPrefix ?? "ns",
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Defaults are resolved once here, before the helper runs, and the overload above is used
        /// as the allocator.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationSetEnrollmentStateRequest GetHesApplicationSetEnrollmentStateRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => 
            xmlElement.GetObjectFromElement(
                propertyName: propertyName,
                defaultPrefix: defaultPrefix ?? "ns", 
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                allocator: GetHesApplicationSetEnrollmentStateRequestFromElement);

        /// <summary>
        /// Nullable counterpart of the lookup above, with the same defaults and allocator.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationSetEnrollmentStateRequest? TryGetHesApplicationSetEnrollmentStateRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => 
            xmlElement.TryGetObjectFromElement(
                propertyName: propertyName,
                defaultPrefix: defaultPrefix ?? "ns", 
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                allocator: GetHesApplicationSetEnrollmentStateRequestFromElement);

        /// <summary>
        /// Unlike its JSON counterpart, this array lookup by property name declares a nullable list
        /// even though it is a Get form.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationSetEnrollmentStateRequest>? GetHesApplicationSetEnrollmentStateRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => 
            xmlElement.GetObjectArrayFromElement(
                propertyName: propertyName,
                defaultPrefix: defaultPrefix ?? "ns", 
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                allocator: GetHesApplicationSetEnrollmentStateRequestFromElement);

        /// <summary>
        /// Joins the Try lookup with the array result, and the defaults are the same as in every
        /// other overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationSetEnrollmentStateRequest>? TryGetHesApplicationSetEnrollmentStateRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => 
            xmlElement.TryGetObjectArrayFromElement(
                propertyName: propertyName,
                defaultPrefix: defaultPrefix ?? "ns", 
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                allocator: GetHesApplicationSetEnrollmentStateRequestFromElement);
    }
}
