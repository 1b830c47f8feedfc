/*
 * Exposes GrainEchoNotificationMessage deserialization from XmlElement as extension methods.
 * Before delegating, each method fills in its optional arguments: a null prefix becomes "ns" and a
 * null namespace manager comes from the element's own DefaultNamespaceManager. The element-only
 * overload hands these to the XmlElement constructor, and the others pass them, with that overload
 * as the factory, to the generic element, nullable, and array helpers.
 */
using System.Collections.Generic;
using System.Xml;
using Torrinix.Graph;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Torrinix.Actors.Requests;

public static class GrainEchoNotificationMessageXmlSerializer
{
    /// <summary>
    /// For example, GetGrainEchoNotificationMessageFromElement(xmlElement) builds with prefix "ns"
    /// and xmlElement.DefaultNamespaceManager(). A caller-supplied empty prefix survives, because
    /// ?? replaces only null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GrainEchoNotificationMessage GetGrainEchoNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new GrainEchoNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// The defaults are resolved here, so GetObjectFromElement never receives a null prefix or
    /// manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GrainEchoNotificationMessage GetGrainEchoNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGrainEchoNotificationMessageFromElement);

    /// <summary>
    /// The nullable return type obliges callers to handle null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GrainEchoNotificationMessage? TryGetGrainEchoNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGrainEchoNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GrainEchoNotificationMessage> GetGrainEchoNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGrainEchoNotificationMessageFromElement);

    /// <summary>
    /// This is the nullable counterpart of the array overload above, so callers must check the
    /// list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GrainEchoNotificationMessage>? TryGetGrainEchoNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGrainEchoNotificationMessageFromElement);
}
