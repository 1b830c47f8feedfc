/*
 * Turns JSON elements and XML elements into HesApplicationInstallationSetOwnerRequest instances,
 * one at a time or as lists. Every method is a one-line wrapper. The element-level overloads call
 * the type's internal constructors, and the property and array overloads pass the matching method
 * group as a per-item factory to generic Get/TryGet helpers. A Get method and the TryGet method
 * with the same arguments differ only in which helper they call. On the XML side the caller may
 * omit the prefix and namespace manager, and defaults tied to urn:ieee:std:2030.5:ns are filled
 * in.
 */
using System; using System.Buffers; using System.Collections.Concurrent; using System.Collections.Generic; using System.Diagnostics; using System.IO; using System.Text; using System.Text.Json; using System.Text.Json.Serialization; using System.Threading.Tasks; using System.Xml; using System.Xml.Serialization; using Microsoft.Graph; using Torrinix.Text.Json; namespace Torrinix.Actors.HesApplications {
    /// <summary>
    /// JSON entry points. They take either the element itself or a named property of it.
    /// </summary>
    public static class HesApplicationInstallationSetOwnerRequestJsonSerializer {
        /// <summary>
        /// The element-level factory. The constructor reads the request's members straight from
        /// this element, and the other overloads here pass this method group to their helpers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static HesApplicationInstallationSetOwnerRequest GetHesApplicationInstallationSetOwnerRequest(this System.Text.Json.JsonElement element) => new HesApplicationInstallationSetOwnerRequest(element);
        /// <summary>
        /// Finds propertyName on element through GetObject and builds the request from the value
        /// stored there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static HesApplicationInstallationSetOwnerRequest GetHesApplicationInstallationSetOwnerRequest(this System.Text.Json.JsonElement element, String propertyName) => element.GetObject(propertyName, GetHesApplicationInstallationSetOwnerRequest);
        /// <summary>
        /// Same lookup as the GetHesApplicationInstallationSetOwnerRequest overload with a property
        /// name, but it goes through TryGetObject instead of GetObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static HesApplicationInstallationSetOwnerRequest TryGetHesApplicationInstallationSetOwnerRequest(this System.Text.Json.JsonElement element, String propertyName) => element.TryGetObject(propertyName, GetHesApplicationInstallationSetOwnerRequest);
        /// <summary>
        /// Treats element itself as the array and hands each item to the factory through
        /// GetObjectArray.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static System.Collections.Generic.IReadOnlyList<HesApplicationInstallationSetOwnerRequest> GetHesApplicationInstallationSetOwnerRequestArray(this System.Text.Json.JsonElement element) => element.GetObjectArray(GetHesApplicationInstallationSetOwnerRequest);
        /// <summary>
        /// Reads the array stored under propertyName instead of treating element as the array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static System.Collections.Generic.IReadOnlyList<HesApplicationInstallationSetOwnerRequest> GetHesApplicationInstallationSetOwnerRequestArray(this System.Text.Json.JsonElement element, String propertyName) => element.GetObjectArray(propertyName, GetHesApplicationInstallationSetOwnerRequest);
        /// <summary>
        /// Array counterpart of the TryGet property lookup, going through TryGetObjectArray.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static System.Collections.Generic.IReadOnlyList<HesApplicationInstallationSetOwnerRequest> TryGetHesApplicationInstallationSetOwnerRequestArray(this System.Text.Json.JsonElement element, String propertyName) => element.TryGetObjectArray(propertyName, GetHesApplicationInstallationSetOwnerRequest);
}
/// <summary>
/// XML entry points. Unlike the JSON class, every list method here needs a propertyName; no
/// overload reads the element itself as an array.
/// </summary>
public static class HesApplicationInstallationSetOwnerRequestXmlSerializer {
        /// <summary>
        /// The ?? operators keep any prefix or manager the caller supplies. Only missing ones fall
        /// back: the prefix to "ns", and the manager to one built by DefaultNamespaceManager from
        /// "ns" and the 2030.5 namespace. For example, passing only nsmgr keeps that manager and
        /// still uses "ns" as the prefix.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static HesApplicationInstallationSetOwnerRequest GetHesApplicationInstallationSetOwnerRequestFromElement(this System.Xml.XmlElement xmlElement, String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => new HesApplicationInstallationSetOwnerRequest(xmlElement, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"));
        /// <summary>
        /// Resolves the same defaults as the element-level overload, then delegates to
        /// GetObjectFromElement with the FromElement method group as the per-item factory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static HesApplicationInstallationSetOwnerRequest GetHesApplicationInstallationSetOwnerRequestFromElement(this System.Xml.XmlElement xmlElement, String propertyName, String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetHesApplicationInstallationSetOwnerRequestFromElement);
        /// <summary>
        /// Same as the Get overload with a property name, but it calls TryGetObjectFromElement.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static HesApplicationInstallationSetOwnerRequest TryGetHesApplicationInstallationSetOwnerRequestFromElement(this System.Xml.XmlElement xmlElement, String propertyName, String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetHesApplicationInstallationSetOwnerRequestFromElement);
        /// <summary>
        /// Reads the list stored under propertyName with the resolved prefix and manager.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static System.Collections.Generic.IReadOnlyList<HesApplicationInstallationSetOwnerRequest> GetHesApplicationInstallationSetOwnerRequestArrayFromElement(this System.Xml.XmlElement xmlElement, String propertyName, String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetHesApplicationInstallationSetOwnerRequestFromElement);
        /// <summary>
        /// List counterpart of the TryGet lookup, going through TryGetObjectArrayFromElement.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static System.Collections.Generic.IReadOnlyList<HesApplicationInstallationSetOwnerRequest> TryGetHesApplicationInstallationSetOwnerRequestArrayFromElement(this System.Xml.XmlElement xmlElement, String propertyName, String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetHesApplicationInstallationSetOwnerRequestFromElement);
}
}
