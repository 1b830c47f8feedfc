using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Collections.Generic;

using System.Runtime.CompilerServices;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Controls
{
    /// <summary>
    /// Extension methods to read <see cref="ControlEarnings"/> instances from XML elements.
    /// </summary>
    public static class ControlEarningsXmlSerializer
    {
        /// <summary>
        /// Retrieves an instance of the <see cref="ControlEarnings"/> type given the 
        /// <see cref="XmlElement"/> containing the nested value.
        /// </summary>
        /// <param name="xmlElement">The <see cref="XmlElement"/> containing the object to deserialize.
        /// </param>
        /// <param name="defaultPrefix">The default prefix to use if the <paramref name="nsmgr"/> is null.
        /// </param>
        /// <param name="nsmgr">The XML <see cref="XmlNamespaceManager"/> used to manage the namespaces used
        /// to deserialize the element instance.</param>
        /// <returns>The deserialized instance of the type.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlEarnings GetControlEarningsFromElement(this XmlElement xmlElement, 
            string defaultPrefix = default, XmlNamespaceManager nsmgr = default) => 
            new ControlEarnings(xmlElement, defaultPrefix ?? "ns", 
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Retrieves an instance of the <see cref="ControlEarnings"/> type given the 
        /// <see cref="XmlElement"/> containing the nested value.
        /// </summary>
        /// <param name="xmlElement">The <see cref="XmlElement"/> containing the object to deserialize.
        /// </param>
        /// <param name="propertyName">The name of the property corresponding to the nested container value
        /// to parse.</param>
        /// <param name="defaultPrefix">The default prefix to use if the
        /// <paramref name="nsmgr"/> is null.
        /// </param>
        /// <param name="nsmgr">The XML <see cref="XmlNamespaceManager"/> used
        /// to manage the namespaces used to deserialize the element instance.</param>
        /// <returns>The deserialized instance of the type.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlEarnings GetControlEarningsFromElement(this XmlElement xmlElement, 
            string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
                => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", 
                    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), 
                        GetControlEarningsFromElement);

        /// <summary>
        /// Retrieves an instance of the <see cref="ControlEarnings"/> type given the 
        /// <see cref="XmlElement"/> containing the nested value.
        /// </summary>
        /// <param name="xmlElement">The <see cref="XmlElement"/> containing the object to deserialize.
        /// </param>
        /// <param name="propertyName">The name of the property corresponding to the nested container value
        /// to parse.</param>
        /// <param name="defaultPrefix">The default prefix to use if the <paramref name="nsmgr"/> is null.
        /// </param>
        /// <param name="nsmgr">The XML <see cref="XmlNamespaceManager"/> used
        /// to manage the namespaces used to deserialize the element instance.</param>
        /// <returns>The deserialized instance of the type.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlEarnings TryGetControlEarningsFromElement(this XmlElement xmlElement, 
            string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
                => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", 
                    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), 
                        GetControlEarningsFromElement);

        /// <summary>
        /// Retrieves an array of <see cref="ControlEarnings"/> type instances given the 
        /// <see cref="XmlElement"/> containing the nested value array.
        /// </summary>
        /// <param name="xmlElement">The <see cref="XmlElement"/> containing the object to deserialize.
        /// </param>
        /// <param name="propertyName">The name of the property corresponding to the nested 
        /// container value to parse.</param>
        /// <param name="defaultPrefix">The default prefix to use if the <paramref name="nsmgr"/> is null.
        /// </param>
        /// <param name="nsmgr">The XML <see cref="XmlNamespaceManager"/> used
        /// to manage the namespaces used to deserialize the element instance.</param>
        /// <returns>The deserialized instance of the type.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlEarnings> GetControlEarningsArrayFromElement(
            this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
                => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", 
                    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), 
                        GetControlEarningsFromElement);
        /// <summary>
        /// Retrieves an array of <see cref="ControlEarnings"/> type instances given the 
        /// <see cref="XmlElement"/> containing the nested value array.
        /// </summary>
        /// <param name="xmlElement">The <see cref="XmlElement"/> containing the object to deserialize.
        /// </param>
        /// <param name="propertyName">The name of the property corresponding to the nested 
        /// container value to parse.</param>
        /// <param name="defaultPrefix">The default prefix to use if the <paramref name="nsmgr"/> is null.
        /// </param>
        /// <param name="nsmgr">The XML <see cref="XmlNamespaceManager"/> used
        /// to manage the namespaces used to deserialize the element instance.</param>
        /// <returns>The deserialized instance of the type.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlEarnings> TryGetControlEarningsArrayFromElement(
            this XmlElement xmlElement, string propertyName, string defaultPrefix = default, 
            XmlNamespaceManager nsmgr = default)
                => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", 
                    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), 
                        GetControlEarningsFromElement);

    }
}
