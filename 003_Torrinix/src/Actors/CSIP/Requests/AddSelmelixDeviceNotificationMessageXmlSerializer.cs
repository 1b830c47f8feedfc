/*
 * Turns XML elements into AddSelmelixDeviceNotificationMessage records through extension methods
 * on XmlElement. The overload without a property name builds one record from the element itself
 * through the record's internal XML constructor. The other overloads look up a named child, as a
 * single record or a list, required or Try, and pass that first overload to the shared helpers as
 * the per-element reader. Every method fills a missing prefix with "ns" and a missing namespace
 * manager with one from DefaultNamespaceManager, given "ns" and urn:ieee:std:2030.5:ns, so callers
 * may omit both.
 */
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// Xml serialization and deserialization methods for the type <see cref="AddSelmelixDeviceNotificationMessage" />.
/// </summary>
public static class AddSelmelixDeviceNotificationMessageXmlSerializer
{
    /// <summary>
    /// Returns an instance of <see cref="AddSelmelixDeviceNotificationMessage" /> from its <see cref="XmlElement" />.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceNotificationMessage GetAddSelmelixDeviceNotificationMessageFromElement
    (
        this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default
    )
    {
        // Both defaults use "ns", so the prefix given to the constructor is the one the default
        // manager is built with; a caller passing its own prefix should pass a matching manager as
        // well.
        var ___defaultPrefix = defaultPrefix ?? "ns";
        // The manager is built only when the caller gives none, so code reading many elements can
        // pass one manager and reuse it across calls.
        var ___nsmgr = nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager
        (
            xmlElement,
            "ns",
            "urn:ieee:std:2030.5:ns"
        );

        // Target-typed new calls the internal XML constructor of
        // AddSelmelixDeviceNotificationMessage.
        return new(xmlElement, ___defaultPrefix, ___nsmgr);
    }

    /// <summary>
    /// Returns an instance of <see cref="AddSelmelixDeviceNotificationMessage" /> from its <see cref="XmlElement" />.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceNotificationMessage GetAddSelmelixDeviceNotificationMessageFromElement
    (
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default
    )
    {
        // Defaults are resolved here before the lookup, so the reader called for the found child
        // always receives a non-null prefix and manager.
        return xmlElement.GetObjectFromElement
        (
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
            GetAddSelmelixDeviceNotificationMessageFromElement
        );
    }

    /// <summary>
    /// Returns an instance of <see cref="AddSelmelixDeviceNotificationMessage" /> from its <see cref="XmlElement" />.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceNotificationMessage? TryGetAddSelmelixDeviceNotificationMessageFromElement
    (
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default
    )
    {
        // Same lookup as the Get overload above, but the result type is nullable, so callers must
        // handle a null record.
        return xmlElement.TryGetObjectFromElement
        (
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
            GetAddSelmelixDeviceNotificationMessageFromElement
        );
    }

    /// <summary>
    /// Returns an array of <see cref="AddSelmelixDeviceNotificationMessage" /> from its <see cref="XmlElement" />.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceNotificationMessage> GetAddSelmelixDeviceNotificationMessageArrayFromElement
    (
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default
    )
    {
        // The null-forgiving operator only silences the nullable warning; each matching child is
        // read with the single-element overload.
        return xmlElement.GetObjectArrayFromElement
        (
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
            GetAddSelmelixDeviceNotificationMessageFromElement
        )!;
    }

    /// <summary>
    /// Returns an array of <see cref="AddSelmelixDeviceNotificationMessage" /> from its <see cref="XmlElement" />.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceNotificationMessage>? TryGetAddSelmelixDeviceNotificationMessageArrayFromElement
    (
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default
    )
    {
        // List counterpart of the Try lookup; the nullable result is returned to the caller as is.
        return xmlElement.TryGetObjectArrayFromElement
        (
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
            GetAddSelmelixDeviceNotificationMessageFromElement
        );
    }

}
