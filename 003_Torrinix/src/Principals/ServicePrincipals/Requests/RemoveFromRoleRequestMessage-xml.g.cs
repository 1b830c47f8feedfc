namespace Torrinix.Principals.ServicePrincipals.Requests;

using System;
using System.Xml;
using Torrinix.Messaging;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Collections.Generic;

public static class RemoveFromRoleRequestMessageXmlSerializer
{
    /// <summary>
    /// Interprets an <see cref="XmlElement"/> as a <see cref="RemoveFromRoleRequestMessage"/> object.
    /// </summary>
    /// <param name="xmlElement">An XML element to be interpreted as a <see cref="RemoveFromRoleRequestMessage"/>.</param>
    /// <param name="defaultPrefix">The XML namespace prefix to use. If not specified, a default value will be used.</param>
    /// <param name="nsmgr">A namespace manager. If not specified, a default namespace manager will be created.</param>
    /// <returns>A <see cref="RemoveFromRoleRequestMessage"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleRequestMessage GetRemoveFromRoleRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new RemoveFromRoleRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Extracts a <see cref="RemoveFromRoleRequestMessage"/> from an <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> from which to extract the <see cref="RemoveFromRoleRequestMessage"/>.</param>
    /// <param name="propertyName">Specifies the <see cref="XmlElement"/> name of the child element from which to extract a <see cref="RemoveFromRoleRequestMessage"/>. If not specified,
    /// the name will be determined from the type of the object to be extracted.</param>
    /// <param name="defaultPrefix">Optionally specifies a namespace prefix. If not specified, a default value will be used.</param>
    /// <param name="nsmgr">Optionally specifies namespace information for tags in the XML node. If not specified, a default namespace manager will be created.</param>
    /// <returns>A <see cref="RemoveFromRoleRequestMessage"/> object from the XML node, or <see langword="null"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleRequestMessage GetRemoveFromRoleRequestMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement<RemoveFromRoleRequestMessage>(propertyName ?? nameof(RemoveFromRoleRequestMessage), defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveFromRoleRequestMessageFromElement);

    /// <summary>
    /// Attempts to a <see cref="RemoveFromRoleRequestMessage"/> from an <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> from which to extract the <see cref="RemoveFromRoleRequestMessage"/>.</param>
    /// <param name="propertyName">Specifies the <see cref="XmlElement"/> name of the child element from which to extract a <see cref="RemoveFromRoleRequestMessage"/>. If not specified,
    /// the name will be determined from the type of the object to be extracted.</param>
    /// <param name="defaultPrefix">Optionally specifies a namespace prefix. If not specified, a default value will be used.</param>
    /// <param name="nsmgr">Optionally specifies namespace information for tags in the XML node. If not specified, a default namespace manager will be created.</param>
    /// <returns>A <see cref="RemoveFromRoleRequestMessage"/> object from the XML node, or <see langword="null"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleRequestMessage? TryGetRemoveFromRoleRequestMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement<RemoveFromRoleRequestMessage>(propertyName ?? nameof(RemoveFromRoleRequestMessage), defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveFromRoleRequestMessageFromElement);

    /// <summary>
    /// Extracts an array of <see cref="RemoveFromRoleRequestMessage"/> objects from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> from which to extract the array elements.</param>
    /// <param name="propertyName">Specifies the <see cref="XmlElement"/> name of the child element from which to extract an array of <see cref="RemoveFromRoleRequestMessage"/> objects. If not specified,
    /// the name will be determined from the type of the objects to be extracted.</param>
    /// <param name="defaultPrefix">Optionally specifies a namespace prefix. If not specified, a default value will be used.</param>
    /// <param name="nsmgr">Optionally specifies namespace information for tags in the XML node. If not specified, a default namespace manager will be created.</param>
    /// <returns>An array of <see cref="RemoveFromRoleRequestMessage"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleRequestMessage> GetRemoveFromRoleRequestMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement<RemoveFromRoleRequestMessage>(propertyName ?? "Array", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveFromRoleRequestMessageFromElement);

    /// <summary>
    /// Extracts an collection of <see cref="RemoveFromRoleRequestMessage"/> objects from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> from which to extract the array elements.</param>
    /// <param name="propertyName">Specifies the <see cref="XmlElement"/> name of the child element from which to extract an array of <see cref="RemoveFromRoleRequestMessage"/> objects. This
    /// parameter may not be null.</param>
    /// <param name="defaultPrefix">Optionally specifies a namespace prefix. If not specified, a default value will be used.</param>
    /// <param name="nsmgr">Optionally specifies namespace information for tags in the XML node. If not specified, a default namespace manager will be created.</param>
    /// <returns>An array of <see cref="RemoveFromRoleRequestMessage"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleRequestMessage>? TryGetRemoveFromRoleRequestMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement<RemoveFromRoleRequestMessage>(propertyName ?? "Array", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveFromRoleRequestMessageFromElement);
}
