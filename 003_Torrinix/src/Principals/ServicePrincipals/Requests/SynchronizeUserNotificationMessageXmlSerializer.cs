/*
 * Builds SynchronizeUserNotificationMessage values from XmlElement input through extension
 * methods. The overload that takes only an element is the one place the message constructor is
 * called. Every other overload passes that overload as a method-group callback to a shared
 * Torrinix.Messaging helper, together with a property name. Each overload fills the same defaults:
 * prefix "ns" when none is given and, only when no manager is given, the result of
 * DefaultNamespaceManager binding "ns" to "urn:ieee:std:2030.5:ns".
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Collections.Generic;
using Torrinix.Messaging;
using Match = System.Text.RegularExpressions.Match;
using Regex = System.Text.RegularExpressions.Regex;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.ServicePrincipals.Requests
{
    /// <summary>
    /// Holds no state, and the defaults are resolved on each call, so every call without a manager
    /// calls DefaultNamespaceManager again.
    /// </summary>
    public static class SynchronizeUserNotificationMessageXmlSerializer
    {
        /// <summary>
        /// Because ?? short-circuits, DefaultNamespaceManager runs only when nsmgr is null. With no
        /// optional arguments, the constructor gets prefix "ns" and that manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SynchronizeUserNotificationMessage GetSynchronizeUserNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new SynchronizeUserNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Resolves the defaults once and then hands propertyName, the prefix, the manager and the
        /// element-only overload to GetObjectFromElement, which builds the message through that
        /// callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SynchronizeUserNotificationMessage GetSynchronizeUserNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSynchronizeUserNotificationMessageFromElement);

        /// <summary>
        /// The result is declared nullable, so callers must handle a null return.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SynchronizeUserNotificationMessage? TryGetSynchronizeUserNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSynchronizeUserNotificationMessageFromElement);

        /// <summary>
        /// Returns a read-only list from GetObjectArrayFromElement, which is given the same
        /// element-level callback and the resolved prefix and manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SynchronizeUserNotificationMessage> GetSynchronizeUserNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSynchronizeUserNotificationMessageFromElement);

        /// <summary>
        /// Same hand-off as the list overload above, routed through TryGetObjectArrayFromElement
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SynchronizeUserNotificationMessage> TryGetSynchronizeUserNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSynchronizeUserNotificationMessageFromElement);
    }
}
