/*
 * Reads PatchNotificationMessage objects from JSON and XML, following the same pattern as the
 * GraphTokenRequest serializers. The single-object readers call PatchNotificationMessage's
 * JsonElement and XmlElement constructors directly. The propertyName and array readers pass those
 * readers as factories to the generic object helpers. JET, XET and NSET are local aliases for
 * JsonElement, XmlElement and XmlNamespaceManager. The XML readers substitute "ns" and
 * DefaultNamespaceManager() when the caller passes null.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
using JET = System.Text.Json.JsonElement;
using XET = System.Xml.XmlElement;
using NSET = System.Xml.XmlNamespaceManager;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;

namespace Torrinix.Graph.Requests;

/// <summary>
/// Each overload that takes a name or works on arrays routes back to
/// GetPatchNotificationMessage(element), so every object is built by the same constructor.
/// </summary>
public static class PatchNotificationMessageJsonSerializer
{
    /// <summary>
    /// element must be the message object itself, since it goes straight to the constructor with no
    /// property lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PatchNotificationMessage GetPatchNotificationMessage(
        this JET element
    )
        => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PatchNotificationMessage GetPatchNotificationMessage(
        this JET element,
        string propertyName
    )
        => element.GetObject(propertyName, GetPatchNotificationMessage);

    /// <summary>
    /// Looks up propertyName through TryGetObject instead of GetObject, so the absent-property case
    /// is decided by that helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PatchNotificationMessage TryGetPatchNotificationMessage(
        this JET element,
        string propertyName
    )
        => element.TryGetObject(propertyName, GetPatchNotificationMessage);

    /// <summary>
    /// Treats the element itself as an array and builds one message from each item through the
    /// single-object reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PatchNotificationMessage> GetPatchNotificationMessageArray(
        this JET element
    )
        => element.GetObjectArray(GetPatchNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PatchNotificationMessage> GetPatchNotificationMessageArray(
        this JET element,
        string propertyName
    )
        => element.GetObjectArray(propertyName, GetPatchNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PatchNotificationMessage> TryGetPatchNotificationMessageArray(
        this JET element,
        string propertyName
    )
        => element.TryGetObjectArray(propertyName, GetPatchNotificationMessage);
}


/// <summary>
/// The prefix and namespace-manager defaults are filled in by each public overload, before the
/// factory or constructor sees them.
/// </summary>
public static class PatchNotificationMessageXmlSerializer
{

    /// <summary>
    /// Builds directly from xmlElement, which must be the message element itself. A null nsmgr
    /// falls back to the element's DefaultNamespaceManager().
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PatchNotificationMessage GetPatchNotificationMessageFromElement(
        this XET xmlElement,
        string? defaultPrefix = null,
        NSET? nsmgr = null
    )
        => new(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager()
        );

    /// <summary>
    /// Finds the child named propertyName using the resolved prefix and manager, then builds it
    /// through GetPatchNotificationMessageFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PatchNotificationMessage GetPatchNotificationMessageFromElement(
        this XET xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        NSET? nsmgr = null
    )
        => xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetPatchNotificationMessageFromElement
        );

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PatchNotificationMessage TryGetPatchNotificationMessageFromElement(
        this XET xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        NSET? nsmgr = null
    )
        => xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetPatchNotificationMessageFromElement
        );

    /// <summary>
    /// List form of the named lookup. Each element the helper returns is built through the same
    /// factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PatchNotificationMessage> GetPatchNotificationMessageArrayFromElement(
        this XET xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        NSET? nsmgr = null
    )
        => xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetPatchNotificationMessageFromElement
        );

    /// <summary>
    /// Try form of the list read, with the same defaults applied before
    /// TryGetObjectArrayFromElement runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PatchNotificationMessage> TryGetPatchNotificationMessageArrayFromElement(
        this XET xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        NSET? nsmgr = null
    )
        => xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetPatchNotificationMessageFromElement
        );
}
