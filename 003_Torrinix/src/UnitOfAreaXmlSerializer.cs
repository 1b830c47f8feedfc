using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix
{
    /// <summary>
    /// Provides helper methods to convert an XML element to a specified object.
    /// </summary>
    public static class UnitOfAreaXmlSerializer
    {
        #region Methods

        /// <summary>
        /// Converts the <see cref="UnitOfArea"/> from XML <paramref name="element"/>
        /// </summary>
        /// <exception cref="System.ArgumentException">If the <paramref name="element"/> does not exists or cannot be converted to the UnitOfArea</exception>
        /// <param name="element">The <see cref="XmlElement"/> that contains the value of a <see cref="UnitOfArea"/></param>
        /// <returns>The converted value</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UnitOfArea GetUnitOfAreaFromElement(this XmlElement element)
        {
            // Reads the text of element itself, so no prefix or namespace manager is involved.
            return element.GetEnumFromElement<UnitOfArea>();
        }

        /// <summary>
        /// Converts the <see cref="UnitOfArea"/> from the <paramref name="element"/> by its <paramref name="propertyName"/>
        /// </summary>
        /// <exception cref="System.ArgumentException">If the <paramref name="element"/> does not exists or cannot be converted to the UnitOfArea</exception>
        /// <param name="element">The <see cref="XmlElement"/> that contains the value of a <see cref="UnitOfArea"/></param>
        /// <param name="propertyName">The property name of the element to convert</param>
        /// <param name="defaultPrefix">The default prefix for the element symbols</param>
        /// <param name="nsmgr">Namespace manager for resolving XML namespace prefixes</param>
        /// <returns>The converted value</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UnitOfArea GetUnitOfAreaFromElement(this XmlElement element, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
            // A null defaultPrefix, whether omitted or passed explicitly, becomes "ns", so the
            // helper is never given null. Every overload below repeats this substitution, so
            // change them together.
            return element.GetEnumFromElement<UnitOfArea>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Converts the <see cref="UnitOfArea"/> from the <paramref name="element"/> by its <paramref name="propertyName"/> if exists
        /// </summary>
        /// <param name="element">The <see cref="XmlElement"/> that maybe contains the value of a <see cref="UnitOfArea"/></param>
        /// <param name="propertyName">The property name of the element to convert</param>
        /// <param name="defaultPrefix">The default prefix for the element symbols</param>
        /// <param name="nsmgr">Namespace manager for resolving XML namespace prefixes</param>
        /// <returns>The converted value if exists; otherwise null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UnitOfArea? TryGetUnitOfAreaFromElement(this XmlElement element, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
            // Gives null instead of failing when the child element is missing.
            return element.TryGetEnumFromElement<UnitOfArea>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Converts the collection of <see cref="UnitOfArea"/> from the <paramref name="element"/> by its <paramref name="propertyName"/> if exists
        /// </summary>
        /// <param name="element">The <see cref="XmlElement"/> that maybe contains the collection of <see cref="UnitOfArea"/></param>
        /// <param name="propertyName">The property name of the element to convert</param>
        /// <param name="defaultPrefix">The default prefix for the element symbols</param>
        /// <param name="nsmgr">Namespace manager for resolving XML namespace prefixes</param>
        /// <returns>The converted array</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UnitOfArea> GetUnitOfAreaArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
            return element.GetEnumArrayFromElement<UnitOfArea>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Converts the collection of <see cref="UnitOfArea"/> from the <paramref name="element"/> by its <paramref name="propertyName"/> if exists
        /// </summary>
        /// <param name="element">The <see cref="XmlElement"/> that maybe contains the collection of <see cref="UnitOfArea"/></param>
        /// <param name="propertyName">The property name of the element to convert</param>
        /// <param name="defaultPrefix">The default prefix for the element symbols</param>
        /// <param name="nsmgr">Namespace manager for resolving XML namespace prefixes</param>
        /// <returns>The converted array if exists; otherwise Enumerable.Empty.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UnitOfArea> TryGetUnitOfAreaArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
            // A missing element gives an empty list.
            return element.TryGetEnumArrayFromElement<UnitOfArea>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Converts the <see cref="UnitOfArea"/> from the <paramref name="element"/> by its <paramref name="propertyName"/>
        /// </summary>
        /// <exception cref="System.ArgumentException">If the <paramref name="element"/> does not exists or cannot be converted to the UnitOfArea</exception>
        /// <param name="element">The <see cref="XmlElement"/> that contains the value of a <see cref="UnitOfArea"/></param>
        /// <param name="propertyName">The property name of the element to convert</param>
        /// <param name="defaultPrefix">The default prefix for the element symbols</param>
        /// <param name="nsmgr">Namespace manager for resolving XML namespace prefixes</param>
        /// <returns>The converted value</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UnitOfArea GetUnitOfAreaFromAttribute(this XmlElement element, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
            // Attribute variants look up propertyName among the attributes of element instead of
            // its child elements. Prefix and namespace handling match the element variants.
            return element.GetEnumFromAttribute<UnitOfArea>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Converts the <see cref="UnitOfArea"/> from the <paramref name="element"/> by its <paramref name="propertyName"/> if exists
        /// </summary>
        /// <param name="element">The <see cref="XmlElement"/> that maybe contains the value of a <see cref="UnitOfArea"/></param>
        /// <param name="propertyName">The property name of the element to convert</param>
        /// <param name="defaultPrefix">The default prefix for the element symbols</param>
        /// <param name="nsmgr">Namespace manager for resolving XML namespace prefixes</param>
        /// <returns>The converted value if exists; otherwise null.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UnitOfArea? TryGetUnitOfAreaFromAttribute(this XmlElement element, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
            return element.TryGetEnumFromAttribute<UnitOfArea>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Converts the collection of <see cref="UnitOfArea"/> from the <paramref name="element"/> by its <paramref name="propertyName"/> if exists
        /// </summary>
        /// <param name="element">The <see cref="XmlElement"/> that maybe contains the collection of <see cref="UnitOfArea"/></param>
        /// <param name="propertyName">The property name of the element to convert</param>
        /// <param name="defaultPrefix">The default prefix for the element symbols</param>
        /// <param name="nsmgr">Namespace manager for resolving XML namespace prefixes</param>
        /// <returns>The converted array</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UnitOfArea> GetUnitOfAreaArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
            return element.GetEnumArrayFromAttribute<UnitOfArea>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Converts the collection of <see cref="UnitOfArea"/> from the <paramref name="element"/> by its <paramref name="propertyName"/> if exists
        /// </summary>
        /// <param name="element">The <see cref="XmlElement"/> that maybe contains the collection of <see cref="UnitOfArea"/></param>
        /// <param name="propertyName">The property name of the element to convert</param>
        /// <param name="defaultPrefix">The default prefix for the element symbols</param>
        /// <param name="nsmgr">Namespace manager for resolving XML namespace prefixes</param>
        /// <returns>The converted array if exists; otherwise Enumerable.Empty.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UnitOfArea> TryGetUnitOfAreaArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
            // A missing attribute gives an empty list.
            return element.TryGetEnumArrayFromAttribute<UnitOfArea>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        #endregion
    }
}
