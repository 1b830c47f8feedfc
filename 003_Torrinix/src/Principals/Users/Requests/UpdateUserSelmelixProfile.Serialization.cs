/*
 * Turns XML elements into UpdateUserSelmelixProfileNotificationMessage instances. The overload
 * that takes only the element builds the message directly through its constructor. The
 * named-property, optional and list overloads pass that overload as a callback to shared
 * XmlElement helpers. Each of them first resolves a missing prefix and namespace manager the same
 * way.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// Extension methods that read an UpdateUserSelmelixProfileNotificationMessage from XML; a null
/// prefix falls back to "ns" and a null namespace manager to one built from the
/// element itself.
/// </summary>
public static class UpdateUserSelmelixProfileNotificationMessageXmlSerializer
{
    /// <summary>
    /// Calls the message constructor with the already resolved prefix and manager. Every other
    /// overload here reaches construction through this method, so a change to it affects all of
    /// them.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateUserSelmelixProfileNotificationMessage GetUpdateUserSelmelixProfileNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Finds the child named by propertyName through GetObjectFromElement, with this class's
    /// element overload as the converter. The resolved prefix and manager go to the helper along
    /// with that callback.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateUserSelmelixProfileNotificationMessage GetUpdateUserSelmelixProfileNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUpdateUserSelmelixProfileNotificationMessageFromElement);

    /// <summary>
    /// Does the same lookup as the required form, but its return type is nullable, for a child
    /// element that may be absent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateUserSelmelixProfileNotificationMessage? TryGetUpdateUserSelmelixProfileNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUpdateUserSelmelixProfileNotificationMessageFromElement);

    /// <summary>
    /// Reads a list of messages under propertyName and applies the single-element overload to each
    /// item the helper yields.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateUserSelmelixProfileNotificationMessage> GetUpdateUserSelmelixProfileNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUpdateUserSelmelixProfileNotificationMessageFromElement);

    /// <summary>
    /// Nullable-list form of the array reader; each item is converted by the same single-element
    /// overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateUserSelmelixProfileNotificationMessage>? TryGetUpdateUserSelmelixProfileNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUpdateUserSelmelixProfileNotificationMessageFromElement);
}
