/*
 * Builds UpdateUserSelmelixProfileNotificationMessage values from XmlElement input. Only the
 * element-level overload calls the internal XML constructor. The property-name, Try and array
 * overloads resolve the defaults and then pass that overload to GetObjectFromElement,
 * TryGetObjectFromElement, GetObjectArrayFromElement or TryGetObjectArrayFromElement. The defaults
 * are prefix "ns" and, when no manager is passed, the one from DefaultNamespaceManager mapping
 * "ns" to "urn:ieee:std:2030.5:ns".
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
    /// Holds no state; each call resolves its own defaults.
    /// </summary>
    public static class UpdateUserSelmelixProfileNotificationMessageXmlSerializer
    {
        /// <summary>
        /// With defaultPrefix "p" and nsmgr null, the constructor gets "p" together with a manager
        /// from DefaultNamespaceManager("ns", ...). The prefix and the manager are not tied
        /// together here.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateUserSelmelixProfileNotificationMessage GetUpdateUserSelmelixProfileNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new UpdateUserSelmelixProfileNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Defaults are resolved before the hand-off, so GetObjectFromElement receives the resolved
        /// prefix and manager along with the callback that takes them.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateUserSelmelixProfileNotificationMessage GetUpdateUserSelmelixProfileNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateUserSelmelixProfileNotificationMessageFromElement);

        /// <summary>
        /// The result is declared nullable, so callers must handle a null return.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateUserSelmelixProfileNotificationMessage? TryGetUpdateUserSelmelixProfileNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateUserSelmelixProfileNotificationMessageFromElement);

        /// <summary>
        /// The callback given to GetObjectArrayFromElement is the element-level overload, so the
        /// list helper builds messages through the same constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateUserSelmelixProfileNotificationMessage> GetUpdateUserSelmelixProfileNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateUserSelmelixProfileNotificationMessageFromElement);

        /// <summary>
        /// Both the list and the single-item Try overload above declare nullable results.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateUserSelmelixProfileNotificationMessage>? TryGetUpdateUserSelmelixProfileNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateUserSelmelixProfileNotificationMessageFromElement);
    }
}
