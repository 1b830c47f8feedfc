using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Text.Json;

namespace Torrinix.Actors.Tariffs.Requests;

/// <summary>
/// Provides a collection of convenience extension methods for the instance of type <see cref="RoleRequest"/>.
/// </summary>
public static class RoleRequestJsonSerializer
{
    /// <summary>
    /// Converts a <see cref="JsonElement"/> JSON stream to the target <see cref="RoleRequest"/> C# object.
    /// </summary>
    /// <param name="element">The JSON stream to convert</param>
    /// <returns>The converted instance of the object</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RoleRequest GetRoleRequest(this JsonElement element) =>
        new RoleRequest(element);

    /// <summary>
    /// Converts a child property stream of a <see cref="JsonElement"/> JSON stream to the target <see cref="RoleRequest"/> C# object.
    /// </summary>
    /// <param name="propertyName">The optional property name that identifies the child property to use</param>
    /// <param name="element">The JSON stream to convert</param>
    /// <returns>The converted instance of the object</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RoleRequest GetRoleRequest(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, static (e) => e.GetRoleRequest());

    /// <summary>
    /// Converts a child property stream of a <see cref="JsonElement"/> JSON stream to the target <see cref="RoleRequest"/> C# object.
    /// </summary>
    /// <param name="propertyName">The optional property name that identifies the child property to use</param>
    /// <param name="element">The JSON stream to convert</param>
    /// <returns>The converted instance of the object</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RoleRequest TryGetRoleRequest(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, static (e) => e.GetRoleRequest());

    /// <summary>
    /// Converts a list of <see cref="JsonElement"/> JSON objects to a readonly collection of <see cref="RoleRequest"/> C# objects.
    /// </summary>
    /// <param name="element">The JSON object to use to initialize the values within the created instance</param>
    /// <returns>The resulting <see cref="IReadOnlyList{T}"/></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RoleRequest> GetRoleRequestArray(this JsonElement element) =>
        element.GetObjectArray(static (e) => e.GetRoleRequest());

        /// <summary>
    /// Converts a list of <see cref="JsonElement"/> JSON objects to a readonly collection of <see cref="RoleRequest"/> C# objects.
    /// </summary>
    /// <param name="element">The JSON object to use to initialize the values within the created instance</param>
    /// <param name="propertyName">The optional property name that identifies the child property to use</param>
    /// <returns>The resulting <see cref="IReadOnlyList{T}"/></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RoleRequest> GetRoleRequestArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, static (e) => e.GetRoleRequest());

    /// <summary>
    /// Attempts to get a child property and convert it to a list of <see cref="JsonElement"/> JSON objects to a readonly collection of <see cref="RoleRequest"/> C# objects.
    /// </summary>
    /// <param name="element">The JSON object to use to initialize the values within the created instance</param>
    /// <param name="propertyName">The optional property name that identifies the child property to use</param>
    /// <returns>The resulting <see cref="IReadOnlyList{T}"/></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RoleRequest> TryGetRoleRequestArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, static (e) => e.GetRoleRequest());

}

/// <summary>
/// Provides a collection of convenience extension methods for the instance of type <see cref="RoleRequest"/>.
/// </summary>
public static class RoleRequestXmlSerializer
{
    /// <summary>
    /// Converts an <see cref="XmlElement"/> to the target <see cref="RoleRequest"/> C# object.
    /// </summary>
    /// <param name="xmlElement">The XML element to convert</param>
    /// <param name="defaultPrefix">The optional default prefix associated with this element</param>
    /// <param name="nsmgr">The optional namespace manager to use to resolve qualifed names within the output stream</param>
    /// <returns>The converted instance of the object</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RoleRequest GetRoleRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        new RoleRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Converts a child element of an <see cref="XmlElement"/> to the target <see cref="RoleRequest"/> C# object.
    /// </summary>
    /// <param name="xmlElement">The JSON element whose child element contains the information to convert</param>
    /// <param name="propertyName">The optional property name (field name) associated with this element</param>
    /// <param name="defaultPrefix">The optional default prefix associated with this element</param>
    /// <param name="nsmgr">The optional namespace manager to use to resolve qualifed names within the input stream</param>
    /// <returns>The converted instance of the object</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RoleRequest GetRoleRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectFromElement(propertyName,
                                        defaultPrefix ?? "ns",
                                        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                        static (elem, defaultPrefix, nsmgr) => elem.GetRoleRequestFromElement(defaultPrefix, nsmgr));

    /// <summary>
    /// Attempts to get and convert a child element of an <see cref="XmlElement"/> to the target <see cref="RoleRequest"/> C# object.
    /// </summary>
    /// <param name="xmlElement">The JSON element whose child element contains the information to convert</param>
    /// <param name="propertyName">The optional property name (field name) associated with this element</param>
    /// <param name="defaultPrefix">The optional default prefix associated with this element</param>
    /// <param name="nsmgr">The optional namespace manager to use to resolve qualifed names within the input stream</param>
    /// <returns>The converted instance of the object</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RoleRequest TryGetRoleRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectFromElement(propertyName,
                                           defaultPrefix ?? "ns",
                                           nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                           static (elem, defaultPrefix, nsmgr) => elem.GetRoleRequestFromElement(defaultPrefix, nsmgr));

    /// <summary>
    /// Converts a list of <see cref="XmlElement"/> JSON objects to a readonly collection of <see cref="RoleRequest"/> C# objects.
    /// </summary>
    /// <param name="xmlElement">The JSON object to use to initialize the values within the created instance</param>
    /// <param name="propertyName">The optional property name that identifies the child property to use</param>
    /// <param name="defaultPrefix">The optional default prefix associated with this element</param>
    /// <param name="nsmgr">The optional namespace manager to use to resolve qualifed names within the input stream</param>
    /// <returns>The resulting <see cref="IReadOnlyList{T}"/></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RoleRequest> GetRoleRequestArrayFromElement(this XmlElement xmlElement,
                                                                                          string propertyName,
                                                                                          string? defaultPrefix = default,
                                                                                          XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectArrayFromElement(propertyName,
                                             defaultPrefix ?? "ns",
                                             nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                             static (elem, defaultPrefix, nsmgr) => elem.GetRoleRequestFromElement(defaultPrefix, nsmgr));

    /// <summary>
    /// Attempts to get a child property, then convert it to a list of <see cref="XmlElement"/> JSON objects to a readonly collection of <see cref="RoleRequest"/> C# objects.
    /// </summary>
    /// <param name="xmlElement">The JSON object to use to initialize the values within the created instance</param>
    /// <param name="propertyName">The optional property name that identifies the child property to use</param>
    /// <param name="defaultPrefix">The optional default prefix associated with this element</param>
    /// <param name="nsmgr">The optional namespace manager to use to resolve qualifed names within the input stream</param>
    /// <returns>The resulting <see cref="IReadOnlyList{T}"/></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RoleRequest> TryGetRoleRequestArrayFromElement(this XmlElement xmlElement,
                                                                                            string propertyName,
                                                                                            string? defaultPrefix = default,
                                                                                            XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName,
                                                defaultPrefix ?? "ns",
                                                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                static (elem, defaultPrefix, nsmgr) => elem.GetRoleRequestFromElement(defaultPrefix, nsmgr));
}
