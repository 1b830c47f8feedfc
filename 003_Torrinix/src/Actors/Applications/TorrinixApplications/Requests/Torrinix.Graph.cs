/*
 * Provides JSON and XML reader extensions for
 * CreateSigningAuthorityForPrincipalNotificationMessage, whose constructors, one taking a
 * JsonElement and one taking an XmlElement with a prefix and namespace manager, do the actual
 * parsing. Each method is a one-line forward: the plain overload builds the message from the
 * element it is called on, and every named, optional or array overload passes that parser to a
 * shared GetObject, TryGetObject, GetObjectArray or TryGetObjectArray helper. The XML side fills
 * in defaults for the namespace prefix and manager before forwarding, so callers can pass just the
 * element.
 */
using Torrinix.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;


#nullable enable
#pragma warning restore CS1591

/// <summary>
/// JSON readers; the property-name overloads let a parent object pull the message out of one of its
/// properties without knowing the message layout.
/// </summary>
public static class CreateSigningAuthorityForPrincipalNotificationMessageJsonSerializer
{
    /// <summary>
    /// Base parser that every other JSON method in this class reaches through its callback; it
    /// reads the given element as the message itself, not as a property of it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static CreateSigningAuthorityForPrincipalNotificationMessage GetCreateSigningAuthorityForPrincipalNotificationMessage(this System.Text.Json.JsonElement element) => new CreateSigningAuthorityForPrincipalNotificationMessage(element);

    /// <summary>
    /// The type argument is given explicitly here, while the other helpers infer it from the
    /// callback; both resolve to the same message type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static CreateSigningAuthorityForPrincipalNotificationMessage GetCreateSigningAuthorityForPrincipalNotificationMessage(this System.Text.Json.JsonElement element, string propertyName) => element.GetObject<CreateSigningAuthorityForPrincipalNotificationMessage>(propertyName, GetCreateSigningAuthorityForPrincipalNotificationMessage);

    /// <summary>
    /// Nullable return; the result for a missing property comes from TryGetObject.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static CreateSigningAuthorityForPrincipalNotificationMessage? TryGetCreateSigningAuthorityForPrincipalNotificationMessage(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetCreateSigningAuthorityForPrincipalNotificationMessage);

    /// <summary>
    /// Overload for an element that is itself the array, with no property lookup.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<CreateSigningAuthorityForPrincipalNotificationMessage> GetCreateSigningAuthorityForPrincipalNotificationMessageArray(this System.Text.Json.JsonElement element) => element.GetObjectArray(GetCreateSigningAuthorityForPrincipalNotificationMessage);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<CreateSigningAuthorityForPrincipalNotificationMessage> GetCreateSigningAuthorityForPrincipalNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetCreateSigningAuthorityForPrincipalNotificationMessage);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<CreateSigningAuthorityForPrincipalNotificationMessage>? TryGetCreateSigningAuthorityForPrincipalNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetCreateSigningAuthorityForPrincipalNotificationMessage);
}

/// <summary>
/// XML readers that fall back to prefix ns and to a manager from DefaultNamespaceManager when
/// arguments are null, always in the urn:ieee:std:2030.5:ns namespace.
/// </summary>
public static class CreateSigningAuthorityForPrincipalNotificationMessageXmlSerializer
{
    /// <summary>
    /// The fallback manager is built for defaultPrefix ?? ns, the same prefix handed to the
    /// constructor, so the two agree. Example: defaultPrefix x with nsmgr null gives prefix x and
    /// DefaultNamespaceManager(x, urn:ieee:std:2030.5:ns); both null give ns in both places.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static CreateSigningAuthorityForPrincipalNotificationMessage GetCreateSigningAuthorityForPrincipalNotificationMessageFromElement(
        this System.Xml.XmlElement xmlElement,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => new CreateSigningAuthorityForPrincipalNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Resolves the defaults once, then hands the property name, the resolved prefix and manager,
    /// and the element parser to GetObjectFromElement.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static CreateSigningAuthorityForPrincipalNotificationMessage GetCreateSigningAuthorityForPrincipalNotificationMessageFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetCreateSigningAuthorityForPrincipalNotificationMessageFromElement);

    /// <summary>
    /// Nullable result; a missing child is handled inside TryGetObjectFromElement, not here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static CreateSigningAuthorityForPrincipalNotificationMessage? TryGetCreateSigningAuthorityForPrincipalNotificationMessageFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetCreateSigningAuthorityForPrincipalNotificationMessageFromElement);

    /// <summary>
    /// Array reader that gives GetObjectArrayFromElement the resolved prefix, manager and element
    /// parser, so all items are read with the same namespace settings.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<CreateSigningAuthorityForPrincipalNotificationMessage> GetCreateSigningAuthorityForPrincipalNotificationMessageArrayFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetCreateSigningAuthorityForPrincipalNotificationMessageFromElement);

    /// <summary>
    /// Declared non-nullable even though it goes through TryGetObjectArrayFromElement; the result
    /// for an absent property depends on that helper.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<CreateSigningAuthorityForPrincipalNotificationMessage> TryGetCreateSigningAuthorityForPrincipalNotificationMessageArrayFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetCreateSigningAuthorityForPrincipalNotificationMessageFromElement);
}
