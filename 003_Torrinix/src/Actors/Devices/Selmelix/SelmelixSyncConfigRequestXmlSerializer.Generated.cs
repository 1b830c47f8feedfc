/*
 * Turns XML elements into SelmelixSyncConfigRequest values, taken from the element itself, a named
 * child, or a list of named children. A null defaultPrefix becomes "ns" and a null namespace
 * manager becomes the element's DefaultNamespaceManager(). The element-only overload then calls
 * the record's XmlElement constructor, so it always passes a non-null prefix. The other overloads
 * give that overload to a shared lookup helper as the converter for each element found.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix.Text;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// Static extension entry points that read SelmelixSyncConfigRequest from XML elements; each fills
    /// in defaults before delegating.
    /// </summary>
    public static class SelmelixSyncConfigRequestXmlSerializer
    {
        /// <summary>
        /// For example, calling it with prefix "cfg" and no manager reads the current element with
        /// "cfg" and the manager from the element's DefaultNamespaceManager(). Passing no arguments
        /// uses "ns".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixSyncConfigRequest GetSelmelixSyncConfigRequestFromElement(
            this XmlElement xmlElement,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null
            ) =>
                new(
                    xmlElement: xmlElement,
                    defaultPrefix: defaultPrefix ?? "ns",
                    nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager()
                    );

        /// <summary>
        /// Looks up the child named propertyName and hands it to the overload above, with the
        /// prefix and manager settled here.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixSyncConfigRequest GetSelmelixSyncConfigRequestFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null
            ) =>
                xmlElement.GetObjectFromElement(
                    propertyName,
                    defaultPrefix: defaultPrefix ?? "ns",
                    nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
                    GetSelmelixSyncConfigRequestFromElement
                    );

        /// <summary>
        /// Same as the overload above, through TryGetObjectFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixSyncConfigRequest TryGetSelmelixSyncConfigRequestFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null
            ) =>
                xmlElement.TryGetObjectFromElement(
                    propertyName,
                    defaultPrefix: defaultPrefix ?? "ns",
                    nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
                    GetSelmelixSyncConfigRequestFromElement
                    );

        /// <summary>
        /// Each element of the named list becomes its own record via the element-only overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixSyncConfigRequest> GetSelmelixSyncConfigRequestArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null
            ) =>
                xmlElement.GetObjectArrayFromElement(
                    propertyName,
                    defaultPrefix: defaultPrefix ?? "ns",
                    nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
                    GetSelmelixSyncConfigRequestFromElement
                    );

        /// <summary>
        /// List form of the Try lookup, with the same default handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixSyncConfigRequest> TryGetSelmelixSyncConfigRequestArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null
            ) =>
                xmlElement.TryGetObjectArrayFromElement(
                    propertyName,
                    defaultPrefix: defaultPrefix ?? "ns",
                    nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
                    GetSelmelixSyncConfigRequestFromElement
                    );
    }
}
