using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json.Nodes;
using System.Xml;

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// Instance Serialization.
/// </summary>
public static class UpdateUserProfileNotificationMessageXmlSerializer
{
    /// <summary>
    /// Get UpdateUserProfileNotificationMessage from Element.
    /// </summary>
    /// <param name="xmlElement">The Xml element.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>An UpdateUserProfileNotificationMessage.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.Users.Requests.UpdateUserProfileNotificationMessage GetUpdateUserProfileNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null)
    {
        // When no prefix or namespace manager is supplied, the prefix "ns" is bound to the
        // urn:ieee:std:2030.5:ns namespace, so lookups made through the manager resolve against
        // that namespace. A caller that passes its own manager must bind the given prefix itself,
        // because no default binding is added in that case.
        return new global::Torrinix.Principals.Users.Requests.UpdateUserProfileNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Get UpdateUserProfileNotificationMessage from Element.
    /// </summary>
    /// <param name="xmlElement">The Xml element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>An UpdateUserProfileNotificationMessage.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.Users.Requests.UpdateUserProfileNotificationMessage GetUpdateUserProfileNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null)
    {
        // This uses the same "ns" and urn:ieee:std:2030.5:ns defaults as the root overload. That
        // overload is passed as the reader for the named child element, so the child is parsed
        // with the prefix and manager chosen here rather than with new defaults.
        return global::System.Xml.Serialization.XmlElementExtensions.GetObjectFromElement<global::Torrinix.Principals.Users.Requests.UpdateUserProfileNotificationMessage>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetUpdateUserProfileNotificationMessageFromElement);
    }

    /// <summary>
    /// Try Get UpdateUserProfileNotificationMessage from Element.
    /// </summary>
    /// <param name="xmlElement">The Xml element.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>An UpdateUserProfileNotificationMessage.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.Users.Requests.UpdateUserProfileNotificationMessage TryGetUpdateUserProfileNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null)
    {
        // This is the lenient counterpart of GetUpdateUserProfileNotificationMessageFromElement
        // with a property name. It falls back to the same "ns" prefix and namespace manager and
        // passes the same root reader to the helper.
        return global::System.Xml.Serialization.XmlElementExtensions.TryGetObjectFromElement<global::Torrinix.Principals.Users.Requests.UpdateUserProfileNotificationMessage>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetUpdateUserProfileNotificationMessageFromElement);
    }

    /// <summary>
    /// Element Array.
    /// </summary>
    /// <param name="xmlElement">The xml element.</param>
    /// <param name="propertyName">The array property name.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>The UpdateUserProfileNotificationMessage array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Principals.Users.Requests.UpdateUserProfileNotificationMessage> GetUpdateUserProfileNotificationMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null)
    {
        // The list helper parses each item with the root reader and one shared namespace manager,
        // so every item sees the same prefix bindings. The result is returned as a read-only list.
        return global::System.Xml.Serialization.XmlElementExtensions.GetObjectArrayFromElement<global::Torrinix.Principals.Users.Requests.UpdateUserProfileNotificationMessage>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetUpdateUserProfileNotificationMessageFromElement);
    }

    /// <summary>
    /// Try Element Array.
    /// </summary>
    /// <param name="xmlElement">The xml element.</param>
    /// <param name="propertyName">The array property name.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The namespace manager.</param>
    /// <returns>The UpdateUserProfileNotificationMessage array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Principals.Users.Requests.UpdateUserProfileNotificationMessage> TryGetUpdateUserProfileNotificationMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, global::System.String propertyName, global::System.String defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null)
    {
        // This is the lenient list variant. It resolves the namespace defaults exactly as the
        // strict list helper does and differs only in which extension method it delegates to.
        return global::System.Xml.Serialization.XmlElementExtensions.TryGetObjectArrayFromElement<global::Torrinix.Principals.Users.Requests.UpdateUserProfileNotificationMessage>(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetUpdateUserProfileNotificationMessageFromElement);
    }
}
