using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.CSIP.Requests
{
    /// <summary>
    /// The array deserializer for the <see cref="UpdateDeviceConfigurationRequest"/> class.
    /// </summary>
    public static class UpdateDeviceConfigurationRequestXmlSerializer
    {
        /// <summary>
        /// Gets the <see cref="UpdateDeviceConfigurationRequest"/> from the current <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The current <see cref="XmlElement"/> to get the <see cref="UpdateDeviceConfigurationRequest"/> from.</param>
        /// <param name="defaultPrefix">The defalt prefix to use to get the <see cref="UpdateDeviceConfigurationRequest"/> value.</param>
        /// <param name="nsmgr">The namespace manager to use to get the <see cref="UpdateDeviceConfigurationRequest"/> value.</param>
        /// <returns>A new <see cref="UpdateDeviceConfigurationRequest"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateDeviceConfigurationRequest GetUpdateDeviceConfigurationRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // When no prefix or namespace manager is given, "ns" is used and bound to the record's
            // XML namespace, so lookups resolve against that namespace.
            return new UpdateDeviceConfigurationRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// Gets the <see cref="UpdateDeviceConfigurationRequest"/> from the current <see cref="XmlElement"/> specified by the <paramref name="propertyName"/>.
        /// </summary>
        /// <param name="xmlElement">The current <see cref="XmlElement"/> to get the <see cref="UpdateDeviceConfigurationRequest"/> from.</param>
        /// <param name="propertyName">The name of the property that contains the <see cref="UpdateDeviceConfigurationRequest"/> value.</param>
        /// <param name="defaultPrefix">The defalt prefix to use to get the <see cref="UpdateDeviceConfigurationRequest"/> value.</param>
        /// <param name="nsmgr">The namespace manager to use to get the <see cref="UpdateDeviceConfigurationRequest"/> value.</param>
        /// <returns>A new <see cref="UpdateDeviceConfigurationRequest"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateDeviceConfigurationRequest GetUpdateDeviceConfigurationRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Finds the child element with the given name and builds a request from it. A
            // caller-supplied prefix or manager overrides the "ns" default.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateDeviceConfigurationRequestFromElement);
        }

        /// <summary>
        /// Tries to get the <see cref="UpdateDeviceConfigurationRequest"/> from the current <see cref="XmlElement"/> specified by the <paramref name="propertyName"/>.
        /// </summary>
        /// <param name="xmlElement">The current <see cref="XmlElement"/> to get the <see cref="UpdateDeviceConfigurationRequest"/> from.</param>
        /// <param name="propertyName">The name of the property that contains the <see cref="UpdateDeviceConfigurationRequest"/> value.</param>
        /// <param name="defaultPrefix">The defalt prefix to use to get the <see cref="UpdateDeviceConfigurationRequest"/> value.</param>
        /// <param name="nsmgr">The namespace manager to use to get the <see cref="UpdateDeviceConfigurationRequest"/> value.</param>
        /// <returns>A new <see cref="UpdateDeviceConfigurationRequest"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UpdateDeviceConfigurationRequest? TryGetUpdateDeviceConfigurationRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Same lookup as the Get variant, but the result is nullable, so callers must handle a
            // null request.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateDeviceConfigurationRequestFromElement);
        }

        /// <summary>
        /// Gets the <see cref="IReadOnlyList{UpdateDeviceConfigurationRequest}"/> from the current <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The current <see cref="XmlElement"/> to get the <see cref="IReadOnlyList{UpdateDeviceConfigurationRequest}"/> from.</param>
        /// <param name="propertyName">The name of the property that contains the <see cref="IReadOnlyList{UpdateDeviceConfigurationRequest}"/> value.</param>
        /// <param name="defaultPrefix">The defalt prefix to use to get the <see cref="UpdateDeviceConfigurationRequest"/> value.</param>
        /// <param name="nsmgr">The namespace manager to use to get the <see cref="UpdateDeviceConfigurationRequest"/> value.</param>
        /// <returns>A new <see cref="IReadOnlyList{UpdateDeviceConfigurationRequest}"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateDeviceConfigurationRequest> GetUpdateDeviceConfigurationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Reads the repeated child elements under the given name and converts each into a
            // request. The prefix and namespace defaults match the single-element reader.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateDeviceConfigurationRequestFromElement);
        }

        /// <summary>
        /// Tries to get the <see cref="IReadOnlyList{UpdateDeviceConfigurationRequest}"/> from the current <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The current <see cref="XmlElement"/> to get the <see cref="IReadOnlyList{UpdateDeviceConfigurationRequest}"/> from.</param>
        /// <param name="propertyName">The name of the property that contains the <see cref="IReadOnlyList{UpdateDeviceConfigurationRequest}"/> value.</param>
        /// <param name="defaultPrefix">The defalt prefix to use to get the <see cref="UpdateDeviceConfigurationRequest"/> value.</param>
        /// <param name="nsmgr">The namespace manager to use to get the <see cref="UpdateDeviceConfigurationRequest"/> value.</param>
        /// <returns>A new <see cref="IReadOnlyList{UpdateDeviceConfigurationRequest}"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<UpdateDeviceConfigurationRequest>? TryGetUpdateDeviceConfigurationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Nullable counterpart of the array reader; callers must handle a null list.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateDeviceConfigurationRequestFromElement);
        }
    }
}
