/*
 * Extension methods that build BootResponse values from a parsed JSON element or an XML element,
 * singly or as read-only lists. The single-element JSON and XML methods call BootResponse
 * constructors directly. Every property-name and array variant hands one of those methods, by
 * method group, to a generic helper from the imported extension namespaces, so parsing logic for
 * the record lives only in its constructors. The XML methods fill in a missing prefix and
 * namespace manager before any parsing begins.
 */
using System.Text.Json;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
/// <summary>
/// JSON entry points; each one takes the element as its `this` argument, so they read as methods on
/// JsonElement.
/// </summary>
public static class BootResponseJsonSerializer
        {
        /// <summary>
        /// Parses the given element itself, not a child, by calling the BootResponse JSON
        /// constructor; this is the converter every other method in this class passes on.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static BootResponse GetBootResponse(this JsonElement element) => new BootResponse(element);

        /// <summary>
        /// The helper gets the property name and this class's element-level method, so the named
        /// child is parsed by the same constructor as a bare element.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static BootResponse GetBootResponse(this JsonElement element, string propertyName)
                => element.GetObject( propertyName, GetBootResponse );

        /// <summary>
        /// Same call shape as the Get variant, but the declared result is nullable, so callers must
        /// handle a null BootResponse.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static BootResponse? TryGetBootResponse(this JsonElement element, string propertyName)
                => element.TryGetObject( propertyName, GetBootResponse );

        /// <summary>
        /// Reads the element itself as the array and applies the element-level method to its items.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<BootResponse> GetBootResponseArray(this JsonElement element)
                => element.GetObjectArray( GetBootResponse );

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<BootResponse> GetBootResponseArray(this JsonElement element, string propertyName)
                => element.GetObjectArray( propertyName, GetBootResponse );

        /// <summary>
        /// Nullable list result, unlike the two array methods above, which return a non-null list
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<BootResponse>? TryGetBootResponseArray(this JsonElement element, string propertyName)
                => element.TryGetObjectArray( propertyName, GetBootResponse );
    }
    /// <summary>
    /// XML counterpart of the JSON class; each method also accepts an optional prefix and namespace
    /// manager.
    /// </summary>
    public static class BootResponseXmlSerializer
    {
        /// <summary>
        /// A null prefix becomes "ns", and a null manager comes from the element's
        /// DefaultNamespaceManager(). For example, calling with only the element builds
        /// BootResponse(xmlElement, "ns", xmlElement.DefaultNamespaceManager()).
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static BootResponse GetBootResponseFromElement(this XmlElement xmlElement,
                                                      string? defaultPrefix = null,
                                                      XmlNamespaceManager? nsmgr = null) => new BootResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

        /// <summary>
        /// The defaults are resolved here, once, before the helper runs, and the resolved prefix
        /// and manager are forwarded alongside the element-level method.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static BootResponse GetBootResponseFromElement(this XmlElement xmlElement, string propertyName,
                                                      string? defaultPrefix = null,
                                                      XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName,
                                                                                                                             defaultPrefix ?? "ns",
                                                                                                                             nsmgr ?? xmlElement.DefaultNamespaceManager(),
                                                                                                                             GetBootResponseFromElement );

        /// <summary>
        /// Nullable BootResponse result; the default handling matches the Get variant above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static BootResponse? TryGetBootResponseFromElement(this XmlElement xmlElement, string propertyName,
                                                      string? defaultPrefix = null,
                                                      XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName,
                                                                                                                             defaultPrefix ?? "ns",
                                                                                                                             nsmgr ?? xmlElement.DefaultNamespaceManager(),
                                                                                                                             GetBootResponseFromElement );

        /// <summary>
        /// Requires a property name, unlike the JSON array reader, which can also read the element
        /// itself as the array.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<BootResponse> GetBootResponseArrayFromElement(this XmlElement xmlElement, string propertyName,
                                                      string? defaultPrefix = null,
                                                      XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName,
                                                                                                                             defaultPrefix ?? "ns",
                                                                                                                             nsmgr ?? xmlElement.DefaultNamespaceManager(),
                                                                                                                             GetBootResponseFromElement );

        /// <summary>
        /// Nullable list result; the prefix and manager defaults are resolved in the same way as in
        /// the other XML methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<BootResponse>? TryGetBootResponseArrayFromElement(this XmlElement xmlElement, string propertyName,
                                                      string? defaultPrefix = null,
                                                      XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName,
                                                                                                                             defaultPrefix ?? "ns",
                                                                                                                             nsmgr ?? xmlElement.DefaultNamespaceManager(),
                                                                                                                             GetBootResponseFromElement );
    }
