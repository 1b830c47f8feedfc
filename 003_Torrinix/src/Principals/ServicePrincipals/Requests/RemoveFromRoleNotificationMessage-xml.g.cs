namespace Torrinix.Principals.ServicePrincipals.Requests;

using System;
using System.Xml;
using Torrinix.Messaging;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Collections.Generic;

public static class RemoveFromRoleNotificationMessageXmlSerializer
{
    /// <summary>
    /// Interprets an <see cref="XmlElement"/> as a <see cref="RemoveFromRoleNotificationMessage"/> object.
    /// </summary>
    /// <param name="xmlElement">An XML element to be interpreted as a <see cref="RemoveFromRoleNotificationMessage"/>.</param>
    /// <param name="defaultPrefix">The XML namespace prefix to use. If not specified, a default value will be used.</param>
    /// <param name="nsmgr">A namespace manager. If not specified, a default namespace manager will be created.</param>
    /// <returns>A <see cref="RemoveFromRoleNotificationMessage"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleNotificationMessage GetRemoveFromRoleNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new RemoveFromRoleNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Extracts a <see cref="RemoveFromRoleNotificationMessage"/> from an <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> from which to extract the <see cref="RemoveFromRoleNotificationMessage"/>.</param>
    /// <param name="propertyName">Specifies the <see cref="XmlElement"/> name of the child element from which to extract a <see cref="RemoveFromRoleNotificationMessage"/>. If not specified,
    /// the name will be determined from the type of the object to be extracted.</param>
    /// <param name="defaultPrefix">Optionally specifies a namespace prefix. If not specified, a default value will be used.</param>
    /// <param name="nsmgr">Optionally specifies namespace information for tags in the XML node. If not specified, a default namespace manager will be created.</param>
    /// <returns>A <see cref="RemoveFromRoleNotificationMessage"/> object from the XML node, or <see langword="null"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleNotificationMessage GetRemoveFromRoleNotificationMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement<RemoveFromRoleNotificationMessage>(propertyName ?? nameof(RemoveFromRoleNotificationMessage), defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveFromRoleNotificationMessageFromElement);

    /// <summary>
    /// Attempts to a <see cref="RemoveFromRoleNotificationMessage"/> from an <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> from which to extract the <see cref="RemoveFromRoleNotificationMessage"/>.</param>
    /// <param name="propertyName">Specifies the <see cref="XmlElement"/> name of the child element from which to extract a <see cref="RemoveFromRoleNotificationMessage"/>. If not specified,
    /// the name will be determined from the type of the object to be extracted.</param>
    /// <param name="defaultPrefix">Optionally specifies a namespace prefix. If not specified, a default value will be used.</param>
    /// <param name="nsmgr">Optionally specifies namespace information for tags in the XML node. If not specified, a default namespace manager will be created.</param>
    /// <returns>A <see cref="RemoveFromRoleNotificationMessage"/> object from the XML node, or <see langword="null"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleNotificationMessage? TryGetRemoveFromRoleNotificationMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement<RemoveFromRoleNotificationMessage>(propertyName ?? nameof(RemoveFromRoleNotificationMessage), defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveFromRoleNotificationMessageFromElement);

    /// <summary>
    /// Extracts an array of <see cref="RemoveFromRoleNotificationMessage"/> objects from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> from which to extract the array elements.</param>
    /// <param name="propertyName">Specifies the <see cref="XmlElement"/> name of the child element from which to extract an array of <see cref="RemoveFromRoleNotificationMessage"/> objects. If not specified,
    /// the name will be determined from the type of the objects to be extracted.</param>
    /// <param name="defaultPrefix">Optionally specifies a namespace prefix. If not specified, a default value will be used.</param>
    /// <param name="nsmgr">Optionally specifies namespace information for tags in the XML node. If not specified, a default namespace manager will be created.</param>
    /// <returns>An array of <see cref="RemoveFromRoleNotificationMessage"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleNotificationMessage> GetRemoveFromRoleNotificationMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement<RemoveFromRoleNotificationMessage>(propertyName ?? "Array", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveFromRoleNotificationMessageFromElement);

    /// <summary>
    /// Extracts an collection of <see cref="RemoveFromRoleNotificationMessage"/> objects from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> from which to extract the array elements.</param>
    /// <param name="propertyName">Specifies the <see cref="XmlElement"/> name of the child element from which to extract an array of <see cref="RemoveFromRoleNotificationMessage"/> objects. This
    /// parameter may not be null.</param>
    /// <param name="defaultPrefix">Optionally specifies a namespace prefix. If not specified, a default value will be used.</param>
    /// <param name="nsmgr">Optionally specifies namespace information for tags in the XML node. If not specified, a default namespace manager will be created.</param>
    /// <returns>An array of <see cref="RemoveFromRoleNotificationMessage"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleNotificationMessage>? TryGetRemoveFromRoleNotificationMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement<RemoveFromRoleNotificationMessage>(propertyName ?? "Array", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveFromRoleNotificationMessageFromElement);
}
