/*
 * Builds RemoveHesApplicationVersionRequest values from XmlElement nodes through extension
 * methods. Before delegating, each overload fills in the same two defaults: a null prefix becomes
 * "ns", and a null namespace manager becomes the one that DefaultNamespaceManager() returns for
 * the element. The named-child and array overloads pass this class's own FromElement method group
 * as the allocator, so items are built by an overload here rather than by a separate lambda.
 */
#nullable enable
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

//This file has been generated.

namespace Torrinix.Actors.HesApplications.Requests
{
    public static class RemoveHesApplicationVersionRequestXmlSerializer
    {
        /// <summary>
        /// Only null is replaced: a caller who passes "" as defaultPrefix keeps "", while a caller
        /// who omits it gets "ns".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveHesApplicationVersionRequest GetRemoveHesApplicationVersionRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager());

        /// <summary>
        /// Both defaults are resolved here, before GetObjectFromElement is called, so the helper
        /// never receives a null prefix or a null namespace manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveHesApplicationVersionRequest GetRemoveHesApplicationVersionRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetRemoveHesApplicationVersionRequestFromElement);
        
        /// <summary>
        /// The nullable return type sets this apart from the Get overload that takes a name, so
        /// callers must check the result for null before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveHesApplicationVersionRequest? TryGetRemoveHesApplicationVersionRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetRemoveHesApplicationVersionRequestFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveHesApplicationVersionRequest> GetRemoveHesApplicationVersionRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetRemoveHesApplicationVersionRequestFromElement);
        
        /// <summary>
        /// This is the nullable-list form of the array overload above, with the same defaults
        /// resolved before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveHesApplicationVersionRequest>? TryGetRemoveHesApplicationVersionRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetRemoveHesApplicationVersionRequestFromElement);
    }
}
#nullable restore
