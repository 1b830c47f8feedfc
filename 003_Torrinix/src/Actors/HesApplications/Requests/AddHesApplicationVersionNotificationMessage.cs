/*
 * Extension methods that turn JSON elements and XML elements into
 * AddHesApplicationVersionNotificationMessage instances, either one at a time or as read-only
 * lists. Every JSON overload ends in the message's JsonElement constructor. Every XML overload
 * ends in its XmlElement constructor, which takes a prefix and a namespace manager. The
 * property-name overloads hand the lookup of a named child to the Torrinix.Text.Json helpers and
 * pass along a converter for whatever element is found. On the XML side, a null prefix becomes
 * "ns" and a null namespace manager becomes the element's default one before anything is read.
 */
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Requests;

/// <summary>
/// JSON entry points. The element-only overload below is the single place a message is constructed.
/// The other overloads reach it through static lambdas, which cannot capture any state.
/// </summary>
public static class AddHesApplicationVersionNotificationMessageJsonSerializer
{
    /// <summary>
    /// Reads the whole element as the message itself, with no property lookup, so the caller must
    /// already hold the message object rather than its parent.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddHesApplicationVersionNotificationMessage GetAddHesApplicationVersionNotificationMessage(this
        System.Text.Json.JsonElement element)
        => new(element);

    /// <summary>
    /// Finds propertyName through GetObject and converts the found element with the element-only
    /// overload above.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddHesApplicationVersionNotificationMessage GetAddHesApplicationVersionNotificationMessage(
        this
            System.Text.Json.JsonElement element,
        string propertyName)
        => element.GetObject(propertyName,
            static element => element.GetAddHesApplicationVersionNotificationMessage());

    /// <summary>
    /// Does the same conversion as the overload above, but the lookup goes through TryGetObject
    /// instead of GetObject. A missing property is therefore handled however that helper handles
    /// it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddHesApplicationVersionNotificationMessage TryGetAddHesApplicationVersionNotificationMessage(
        this
            System.Text.Json.JsonElement element,
        string propertyName)
        => element.TryGetObject(propertyName,
            static element => element.GetAddHesApplicationVersionNotificationMessage());

    /// <summary>
    /// Treats the element itself as the array and converts each item with the element-only
    /// overload.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<AddHesApplicationVersionNotificationMessage>
        GetAddHesApplicationVersionNotificationMessageArray(
            this
                System.Text.Json.JsonElement
                element)
        => element.GetObjectArray(static element => element.GetAddHesApplicationVersionNotificationMessage());

    /// <summary>
    /// Reads the array stored under propertyName and converts each item the same way.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static
        System.Collections.Generic.IReadOnlyList<AddHesApplicationVersionNotificationMessage>
        GetAddHesApplicationVersionNotificationMessageArray(
            this
                System.Text.Json.JsonElement
                element,
            string propertyName)
        => element.GetObjectArray(propertyName,
            static element => element.GetAddHesApplicationVersionNotificationMessage());

    /// <summary>
    /// Array counterpart of the Try lookup, delegating to TryGetObjectArray.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static
        System.Collections.Generic.IReadOnlyList<AddHesApplicationVersionNotificationMessage>
        TryGetAddHesApplicationVersionNotificationMessageArray(
            this
                System.Text.Json.JsonElement
                element,
            string propertyName)
        => element.TryGetObjectArray(propertyName,
            static element => element.GetAddHesApplicationVersionNotificationMessage());
}

/// <summary>
/// XML entry points. Each public overload normalises its optional arguments in the same way before
/// any reading starts.
/// </summary>
public static class AddHesApplicationVersionNotificationMessageXmlSerializer
{
    /// <summary>
    /// When only xmlElement is given, this becomes new(xmlElement, "ns",
    /// xmlElement.DefaultNamespaceManager()). A prefix or manager supplied by the caller is passed
    /// through unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddHesApplicationVersionNotificationMessage GetAddHesApplicationVersionNotificationMessageFromElement(
        this
            System.Xml.XmlElement
            xmlElement,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Locates the child named propertyName and passes this class's FromElement method group as the
    /// converter. The child is then built by the same constructor, using the prefix and manager
    /// already normalised here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddHesApplicationVersionNotificationMessage GetAddHesApplicationVersionNotificationMessageFromElement(
        this
            System.Xml.XmlElement
            xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetAddHesApplicationVersionNotificationMessageFromElement);

    /// <summary>
    /// Try form of the named lookup. Defaults are applied the same way; only the helper differs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddHesApplicationVersionNotificationMessage
        TryGetAddHesApplicationVersionNotificationMessageFromElement(
            this
                System.Xml.XmlElement
                xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetAddHesApplicationVersionNotificationMessageFromElement);

    /// <summary>
    /// Reads a list under propertyName via GetObjectArrayFromElement, converting each item through
    /// the same FromElement path.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<AddHesApplicationVersionNotificationMessage>
        GetAddHesApplicationVersionNotificationMessageArrayFromElement(
            this
                System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetAddHesApplicationVersionNotificationMessageFromElement);

    /// <summary>
    /// Try form of the list read, delegating to TryGetObjectArrayFromElement.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static
        System.Collections.Generic.IReadOnlyList<AddHesApplicationVersionNotificationMessage>
        TryGetAddHesApplicationVersionNotificationMessageArrayFromElement(
            this
                System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetAddHesApplicationVersionNotificationMessageFromElement);
}
