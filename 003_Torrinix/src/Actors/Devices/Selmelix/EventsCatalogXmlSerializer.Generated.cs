/*
 * Extension methods that build EventsCatalog from XML elements. Each overload first replaces a
 * null defaultPrefix with "ns" and a null namespace manager with the element's
 * DefaultNamespaceManager(). It then either calls the XmlElement constructor directly or passes
 * GetEventsCatalogFromElement to a shared helper that finds a named child or a list of children.
 * Because the prefix is filled in at every entry point, the constructor never receives a null
 * prefix.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix.Text;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class EventsCatalogXmlSerializer
    {
        /// <summary>
        /// Example: el.GetEventsCatalogFromElement() reads el itself, using prefix "ns" and the
        /// manager from el.DefaultNamespaceManager().
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EventsCatalog GetEventsCatalogFromElement(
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
        /// Reads the child named propertyName. An explicit prefix such as "x" is kept, and only
        /// null falls back to "ns".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EventsCatalog GetEventsCatalogFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null
            ) =>
                xmlElement.GetObjectFromElement(
                    propertyName,
                    defaultPrefix: defaultPrefix ?? "ns",
                    nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
                    GetEventsCatalogFromElement
                    );

        /// <summary>
        /// Uses TryGetObjectFromElement in place of GetObjectFromElement, with the same defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EventsCatalog TryGetEventsCatalogFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null
            ) =>
                xmlElement.TryGetObjectFromElement(
                    propertyName,
                    defaultPrefix: defaultPrefix ?? "ns",
                    nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
                    GetEventsCatalogFromElement
                    );

        /// <summary>
        /// Each matching element is converted by the constructor-backed overload, using the prefix
        /// and manager settled here.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EventsCatalog> GetEventsCatalogArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null
            ) =>
                xmlElement.GetObjectArrayFromElement(
                    propertyName,
                    defaultPrefix: defaultPrefix ?? "ns",
                    nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
                    GetEventsCatalogFromElement
                    );

        /// <summary>
        /// Array form of the Try lookup, with the same defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EventsCatalog> TryGetEventsCatalogArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null
            ) =>
                xmlElement.TryGetObjectArrayFromElement(
                    propertyName,
                    defaultPrefix: defaultPrefix ?? "ns",
                    nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(),
                    GetEventsCatalogFromElement
                    );
    }
}
