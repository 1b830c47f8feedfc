namespace Torrinix.Actors.Devices.Selmelix.Components
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Provides helpers to read <see cref="ElectricVehicleState"/> objects from XML.
    /// </summary>
    public static class ElectricVehicleStateXmlSerializer
    {
        #region Methods

        /// <summary>
        /// Gets the <see cref="ElectricVehicleState"/> object from the XML element as an required element.
        /// </summary>
        /// <param name="xmlElement">The XML element to read from.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        /// <returns>
        /// The <see cref="ElectricVehicleState"/>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">xmlElement is null.</exception>
        /// <exception cref="XmlException">xmlElement did not have the expected child element.</exception>
        /// <exception cref="ValidationException">inner element was not of expected namespace.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ElectricVehicleState GetElectricVehicleStateFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // When no prefix or namespace manager is passed, the defaults bind "ns" to the IEEE
            // 2030.5 namespace that ToXmlAsync writes. The "state" and "currentType" children are
            // read with an empty prefix, not defaultPrefix, so they resolve differently from the
            // values read by the base reader. A custom nsmgr must also map the prefix given in
            // defaultPrefix.
            return new ElectricVehicleState(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        ///  <summary>
        /// Gets the <see cref="ElectricVehicleState"/> object from the XML element as a required element.
        ///  </summary>
        ///  <param name="xmlElement">The XML element to read from.</param>
        /// <param name="propertyName">Element name on xmlElement to read.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        ///  <returns>
        ///  The <see cref="ElectricVehicleState"/>.
        ///  </returns>
        ///  <exception cref="System.ArgumentNullException">xmlElement is null.</exception>
        ///  <exception cref="XmlException">xmlElement did not have the expected child element.</exception>
        ///  <exception cref="ValidationException">inner element was not of expected namespace.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ElectricVehicleState GetElectricVehicleStateFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Resolves the defaults once and passes them down, so the named child and its fields
            // share one prefix and one manager. Element-level reading is delegated to
            // GetElectricVehicleStateFromElement.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleStateFromElement);
        }

        ///  <summary>
        /// Tries to get an <see cref="ElectricVehicleState"/> object from an XML element as an optional element.
        /// </summary>
        /// <param name="xmlElement">The XML element to read from.</param>
        /// <param name="propertyName">Element name on xmlElement to read.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        /// <returns>
        /// The <see cref="ElectricVehicleState"/>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">xmlElement is null.</exception>
        /// <exception cref="XmlException">xmlElement did not have the expected child element.</exception>
        /// <exception cref="ValidationException">inner element was not of expected namespace.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ElectricVehicleState? TryGetElectricVehicleStateFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Optional form. The return type allows null where the required form would fail. The
            // documented exceptions still include XmlException and ValidationException.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleStateFromElement);
        }

        ///  <summary>
        /// Gets the array of <see cref="ElectricVehicleState"/> from the XML element as a required element.
        ///  </summary>
        ///  <param name="xmlElement">The XML element to read from.</param>
        /// <param name="propertyName">Element name on xmlElement to read.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        ///  <returns>
        ///  The <see cref="ElectricVehicleState" /> array.
        ///  </returns>
        ///  <exception cref="System.ArgumentNullException">xmlElement is null.</exception>
        ///  <exception cref="XmlException">xmlElement did not have the expected child element.</exception>
        ///  <exception cref="ValidationException">inner element was not of expected namespace.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ElectricVehicleState> GetElectricVehicleStateArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Each matching child element is built through GetElectricVehicleStateFromElement with
            // the shared prefix and manager. The result is read-only.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleStateFromElement);
        }

        ///  <summary>
        /// Tries to get the array of <see cref="ElectricVehicleState"/> from an XML element as an optional element.
        /// </summary>
        /// <param name="xmlElement">The XML element to read from.</param>
        /// <param name="propertyName">Element name on xmlElement to read.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The namespace manager.</param>
        /// <returns>
        /// The <see cref="ElectricVehicleState" /> array.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">xmlElement is null.</exception>
        /// <exception cref="XmlException">xmlElement did not have the expected child element.</exception>
        /// <exception cref="ValidationException">inner element was not of expected namespace.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ElectricVehicleState>? TryGetElectricVehicleStateArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Optional array form whose return type allows null. Callers should handle a null list
            // separately from an empty one.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleStateFromElement);
        }

        #endregion //Methods
    }
}
