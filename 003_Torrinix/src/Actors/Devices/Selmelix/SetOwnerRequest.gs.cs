#nullable enable
#pragma warning disable CS0114

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using Torrinix.Actors;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Text.Json;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// Xml Serializer Extensions/Helpers for working with the "SetOwnerRequest" Type.
    /// </summary>
    public static class SetOwnerRequestXmlSerializer
    {
        /// <summary>
        /// Grabs a <see cref="SetOwnerRequest"/> object directly from the current element.
        /// </summary>
        /// <param name="xmlElement">The XML Element.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The XML Namespace Manager.</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetOwnerRequest GetSetOwnerRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            new SetOwnerRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Grabs a <see cref="SetOwnerRequest" /> from the passed element.
        /// </summary>
        /// <param name="xmlElement">The XML Element.</param>
        /// <param name="propertyName">The name of the subsequent element to lookup.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The XML Namespace Manager.</param>
        /// <returns></returns>
        /// <exception cref="XmlException">If an error occurs during serialization.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetOwnerRequest GetSetOwnerRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectFromElement<SetOwnerRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetOwnerRequestFromElement);

        /// <summary>
        /// Tries to grab a <see cref="SetOwnerRequest" /> from the passed element.
        /// </summary>
        /// <param name="xmlElement">The XML Element.</param>
        /// <param name="propertyName">The name of the subsequent element to lookup.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The XML Namespace Manager.</param>
        /// <returns></returns>
        /// <exception cref="XmlException">If an error occurs during serialization.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SetOwnerRequest? TryGetSetOwnerRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectFromElement<SetOwnerRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetOwnerRequestFromElement);

        /// <summary>
        /// Grabs an array of <see cref="SetOwnerRequest" />s from the passed element.
        /// </summary>
        /// <param name="xmlElement">The XML Element.</param>
        /// <param name="propertyName">The name of the subsequent elements to lookup.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The XML Namespace Manager.</param>
        /// <returns></returns>
        /// <exception cref="XmlException">If an error occurs during serialization.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetOwnerRequest> GetSetOwnerRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement<SetOwnerRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetOwnerRequestFromElement);

        /// <summary>
        /// Grabs an array of <see cref="SetOwnerRequest" />s from the passed element.
        /// </summary>
        /// <param name="xmlElement">The XML Element.</param>
        /// <param name="propertyName">The name of the subsequent elements to lookup.</param>
        /// <param name="defaultPrefix">The default namespace prefix.</param>
        /// <param name="nsmgr">The XML Namespace Manager.</param>
        /// <returns></returns>
        /// <exception cref="XmlException">If an error occurs during serialization.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SetOwnerRequest>? TryGetSetOwnerRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectArrayFromElement<SetOwnerRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetOwnerRequestFromElement);
    }
}
