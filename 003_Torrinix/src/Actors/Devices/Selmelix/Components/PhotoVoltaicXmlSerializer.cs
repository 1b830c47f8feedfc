namespace Torrinix.Actors.Devices.Selmelix.Components
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Provides helpers to read <see cref="PhotoVoltaic"/> objects from XML.
    /// </summary>
    public static class PhotoVoltaicXmlSerializer
    {
        #region Methods

        /// <summary>
        /// Gets the <see cref="PhotoVoltaic"/> object from the XML element as an required element.
        /// </summary>
        /// <param name="xmlElement">The XML element to read from.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        /// <returns>
        /// The <see cref="PhotoVoltaic"/>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">xmlElement is null.</exception>
        /// <exception cref="XmlException">xmlElement did not have the expected child element.</exception>
        /// <exception cref="ValidationException">inner element was not of expected namespace.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PhotoVoltaic GetPhotoVoltaicFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // When no prefix or namespace manager is passed, the defaults bind the prefix "ns" to
            // the IEEE 2030.5 namespace, which matches the namespace ToXmlAsync writes. Child
            // values are looked up under that prefix. A custom nsmgr must map the same prefix
            // given in defaultPrefix, or no fields will be found. The "state" child is read with
            // an empty prefix, not with defaultPrefix.
            return new PhotoVoltaic(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        ///  <summary>
        /// Gets the <see cref="PhotoVoltaic"/> object from the XML element as a required element.
        ///  </summary>
        ///  <param name="xmlElement">The XML element to read from.</param>
        /// <param name="propertyName">Element name on xmlElement to read.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        ///  <returns>
        ///  The <see cref="PhotoVoltaic"/>.
        ///  </returns>
        ///  <exception cref="System.ArgumentNullException">xmlElement is null.</exception>
        ///  <exception cref="XmlException">xmlElement did not have the expected child element.</exception>
        ///  <exception cref="ValidationException">inner element was not of expected namespace.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PhotoVoltaic GetPhotoVoltaicFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Resolves the defaults once and passes them down, so the named child and its fields
            // are read with one prefix and one manager. Element-level reading is delegated to
            // GetPhotoVoltaicFromElement.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetPhotoVoltaicFromElement);
        }

        ///  <summary>
        /// Tries to get an <see cref="PhotoVoltaic"/> object from an XML element as an optional element.
        /// </summary>
        /// <param name="xmlElement">The XML element to read from.</param>
        /// <param name="propertyName">Element name on xmlElement to read.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        /// <returns>
        /// The <see cref="PhotoVoltaic"/>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">xmlElement is null.</exception>
        /// <exception cref="XmlException">xmlElement did not have the expected child element.</exception>
        /// <exception cref="ValidationException">inner element was not of expected namespace.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PhotoVoltaic? TryGetPhotoVoltaicFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Optional form. The return type allows null where the required form would fail. The
            // documented exceptions still include XmlException and ValidationException.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetPhotoVoltaicFromElement);
        }

        ///  <summary>
        /// Gets the array of <see cref="PhotoVoltaic"/> from the XML element as a required element.
        ///  </summary>
        ///  <param name="xmlElement">The XML element to read from.</param>
        /// <param name="propertyName">Element name on xmlElement to read.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        ///  <returns>
        ///  The <see cref="PhotoVoltaic" /> array.
        ///  </returns>
        ///  <exception cref="System.ArgumentNullException">xmlElement is null.</exception>
        ///  <exception cref="XmlException">xmlElement did not have the expected child element.</exception>
        ///  <exception cref="ValidationException">inner element was not of expected namespace.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<PhotoVoltaic> GetPhotoVoltaicArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Each matching child element is built through GetPhotoVoltaicFromElement with the
            // shared prefix and manager. The result is read-only.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetPhotoVoltaicFromElement);
        }

        ///  <summary>
        /// Tries to get the array of <see cref="PhotoVoltaic"/> from an XML element as an optional element.
        /// </summary>
        /// <param name="xmlElement">The XML element to read from.</param>
        /// <param name="propertyName">Element name on xmlElement to read.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        /// <returns>
        /// The <see cref="PhotoVoltaic" /> array.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">xmlElement is null.</exception>
        /// <exception cref="XmlException">xmlElement did not have the expected child element.</exception>
        /// <exception cref="ValidationException">inner element was not of expected namespace.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<PhotoVoltaic>? TryGetPhotoVoltaicArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Optional array form whose return type allows null. Callers should handle a null list
            // separately from an empty one.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetPhotoVoltaicFromElement);
        }

        #endregion //Methods
    }
}
