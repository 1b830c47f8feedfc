using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Graph;
using Torrinix.Messaging;
using Task = System.Threading.Tasks.Task;

namespace Torrinix.Actors.Devices.Selmelix.Responses
{
    /// <summary>
    /// Convenient XmlSerializer extension methods for <see cref="UpdateHesAppInstallationResponseMessage"></see>
    /// </summary>
    public static class UpdateHesAppInstallationResponseMessageXmlSerializer
    {
        /// <summary>
        /// Initializes a new <see cref="UpdateHesAppInstallationResponseMessage"></see>  from and XMLElement
        /// </summary>
        /// <param name="xmlElement">The XmlElement to read from.</param>
        /// <param name="defaultPrefix">The prefix to use if the namespace manager does not contain a NS.  Will use `ns` if not specified</param>
        /// <param name="nsmgr">The XmlNamespaceManager to use.  If null, will allocate one and populate with `ns` as the default for `urn:ieee:std:2030.5:ns`.</param>
        /// <returns><see cref="UpdateHesAppInstallationResponseMessage"></see></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining), DebuggerStepThrough, ExcludeFromCodeCoverage]
        public static UpdateHesAppInstallationResponseMessage GetUpdateHesAppInstallationResponseMessageFromElement(
            this XmlElement xmlElement,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => new UpdateHesAppInstallationResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

        /// <summary>
        /// Gets a <see cref="UpdateHesAppInstallationResponseMessage"></see> from a named XmlElement, optionally specfying the NSMGR and default prefix
        /// </summary>
        /// <param name="xmlElement">The parent XmlElement to read from.</param>
        /// <param name="propertyName">The name of the XmlElement to find within the parent.</param>
        /// <param name="defaultPrefix">The prefix to use if the namespace manager does not contain a NS.  Will use `ns` if not specified</param>
        /// <param name="nsmgr">The XmlNamespaceManager to use.  If null, will allocate one and populate with `ns` as the default for `urn:ieee:std:2030.5:ns`.</param>
        /// <returns><see cref="UpdateHesAppInstallationResponseMessage"></see></returns>
        /// <exception cref="InvalidDataException">Thrown if the named XmlElement was not found.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining), DebuggerStepThrough, ExcludeFromCodeCoverage]
        public static UpdateHesAppInstallationResponseMessage GetUpdateHesAppInstallationResponseMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUpdateHesAppInstallationResponseMessageFromElement);

        /// <summary>
        /// Gets a <see cref="UpdateHesAppInstallationResponseMessage"></see> from a named XmlElement, optionally specfying the NSMGR and default prefix
        /// </summary>
        /// <param name="xmlElement">The parent XmlElement to read from.</param>
        /// <param name="propertyName">The name of the XmlElement to find within the parent.</param>
        /// <param name="defaultPrefix">The prefix to use if the namespace manager does not contain a NS.  Will use `ns` if not specified</param>
        /// <param name="nsmgr">The XmlNamespaceManager to use.  If null, will allocate one and populate with `ns` as the default for `urn:ieee:std:2030.5:ns`.</param>
        /// <returns><see cref="UpdateHesAppInstallationResponseMessage"></see></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining), DebuggerStepThrough, ExcludeFromCodeCoverage]
        public static UpdateHesAppInstallationResponseMessage? TryGetUpdateHesAppInstallationResponseMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUpdateHesAppInstallationResponseMessageFromElement);

        /// <summary>
        /// Gets an array of <see cref="UpdateHesAppInstallationResponseMessage"></see> from a named XmlElement, optionally specfying the NSMGR and default prefix
        /// </summary>
        /// <param name="xmlElement">The parent XmlElement to read from.</param>
        /// <param name="propertyName">The name of the XmlElement to find within the parent.</param>
        /// <param name="defaultPrefix">The prefix to use if the namespace manager does not contain a NS.  Will use `ns` if not specified</param>
        /// <param name="nsmgr">The XmlNamespaceManager to use.  If null, will allocate one and populate with `ns` as the default for `urn:ieee:std:2030.5:ns`.</param>
        /// <returns>A read-only list of <see cref="UpdateHesAppInstallationResponseMessage"></see>.</returns>
        /// <exception cref="InvalidDataException">Thrown if the named XmlElement was not found.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining), DebuggerStepThrough, ExcludeFromCodeCoverage]
        public static IReadOnlyList<UpdateHesAppInstallationResponseMessage> GetUpdateHesAppInstallationResponseMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUpdateHesAppInstallationResponseMessageFromElement);

        /// <summary>
        /// Gets an array of <see cref="UpdateHesAppInstallationResponseMessage"></see> from a named XmlElement, optionally specfying the NSMGR and default prefix
        /// </summary>
        /// <param name="xmlElement">The parent XmlElement to read from.</param>
        /// <param name="propertyName">The name of the XmlElement to find within the parent.</param>
        /// <param name="defaultPrefix">The prefix to use if the namespace manager does not contain a NS.  Will use `ns` if not specified</param>
        /// <param name="nsmgr">The XmlNamespaceManager to use.  If null, will allocate one and populate with `ns` as the default for `urn:ieee:std:2030.5:ns`.</param>
        /// <returns>A read-only list of <see cref="UpdateHesAppInstallationResponseMessage"></see>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining), DebuggerStepThrough, ExcludeFromCodeCoverage]
        public static IReadOnlyList<UpdateHesAppInstallationResponseMessage> TryGetUpdateHesAppInstallationResponseMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUpdateHesAppInstallationResponseMessageFromElement);
    }
}
