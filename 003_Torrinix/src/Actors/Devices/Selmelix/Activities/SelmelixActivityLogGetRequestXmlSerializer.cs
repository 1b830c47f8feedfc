/*
 * Extension methods that read SelmelixActivityLogGetRequest from XML: from the element itself or
 * from a named child, singly or as lists. Every overload first resolves a prefix and a namespace
 * manager. It then either calls the internal XML constructor or passes the single-element reader
 * to a shared XmlElementExtensions helper. The prefix and the manager fall back separately, so a
 * caller-supplied manager is still used with the "ns" prefix unless a prefix is also given.
 */
using System.Text.Json;
using System.Xml;
using Torrinix.Actors.Devices.Selmelix.Activities;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Activities
{
    /// <summary>
    /// XML extension readers for SelmelixActivityLogGetRequest. When the caller passes null, they
    /// map the "ns" prefix to the 2030.5 namespace.
    /// </summary>
    public static class SelmelixActivityLogGetRequestXmlSerializer
    {
        /// <summary>
        /// Reads the record from this element directly. With no optional arguments, "name" is
        /// looked up through the prefix "ns" and a manager that DefaultNamespaceManager builds from
        /// the element for urn:ieee:std:2030.5:ns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixActivityLogGetRequest GetSelmelixActivityLogGetRequestFromElement(this XmlElement xmlElement,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return new global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixActivityLogGetRequest
            (
                xmlElement, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                    "urn:ieee:std:2030.5:ns")
            );
        }

        /// <summary>
        /// Leaves finding the propertyName child to GetObjectFromElement. Unlike the Try variant,
        /// the declared return type is non-nullable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixActivityLogGetRequest GetSelmelixActivityLogGetRequestFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return System.Xml.Serialization.XmlElementExtensions.GetObjectFromElement<global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixActivityLogGetRequest>
            (
                xmlElement, propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                    "urn:ieee:std:2030.5:ns"),
                GetSelmelixActivityLogGetRequestFromElement
            );
        }

        /// <summary>
        /// Nullable form of the named reader above, with the same defaults and factory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixActivityLogGetRequest? TryGetSelmelixActivityLogGetRequestFromElement
        (
            this XmlElement xmlElement, string propertyName,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return System.Xml.Serialization.XmlElementExtensions.TryGetObjectFromElement<global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixActivityLogGetRequest>
            (
                xmlElement, propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                    "urn:ieee:std:2030.5:ns"),
                GetSelmelixActivityLogGetRequestFromElement
            );
        }

        /// <summary>
        /// Returns a list built through GetObjectArrayFromElement, using the same resolved prefix,
        /// manager and factory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixActivityLogGetRequest>
            GetSelmelixActivityLogGetRequestArrayFromElement
            (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
        {
            return System.Xml.Serialization.XmlElementExtensions.GetObjectArrayFromElement<global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixActivityLogGetRequest>
            (
                xmlElement, propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                    "urn:ieee:std:2030.5:ns"),
                GetSelmelixActivityLogGetRequestFromElement
            );
        }

        /// <summary>
        /// Nullable form of the list reader, so callers must handle a null result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixActivityLogGetRequest>?
            TryGetSelmelixActivityLogGetRequestArrayFromElement
            (this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
        {
            return System.Xml.Serialization.XmlElementExtensions.TryGetObjectArrayFromElement<global::Torrinix.Actors.Devices.Selmelix.Activities.SelmelixActivityLogGetRequest>
            (
                xmlElement, propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                    "urn:ieee:std:2030.5:ns"),
                GetSelmelixActivityLogGetRequestFromElement
            );
        }
    }
}
