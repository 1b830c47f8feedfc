using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// Xml serialization and deserialization methods for the type <see cref="AddSelmelixDeviceRequestMessage" />.
/// </summary>
public static class AddSelmelixDeviceRequestMessageXmlSerializer
{
    /// <summary>
    /// Returns an instance of <see cref="AddSelmelixDeviceRequestMessage" /> from its <see cref="XmlElement" />.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceRequestMessage GetAddSelmelixDeviceRequestMessageFromElement
    (
        this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default
    )
    {
        // A null prefix falls back to "ns", the same prefix the default namespace manager binds
        // below, so lookups by prefix resolve against the 2030.5 namespace.
        var ___defaultPrefix = defaultPrefix ?? "ns";
        // Built from the element only when the caller passes no manager; passing one lets a caller
        // reuse a single manager across many reads.
        var ___nsmgr = nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager
        (
            xmlElement,
            "ns",
            "urn:ieee:std:2030.5:ns"
        );

        // Target-typed new calls the internal XML constructor of AddSelmelixDeviceRequestMessage,
        // so this method is the public way in for code outside the assembly.
        return new(xmlElement, ___defaultPrefix, ___nsmgr);
    }

    /// <summary>
    /// Returns an instance of <see cref="AddSelmelixDeviceRequestMessage" /> from its <see cref="XmlElement" />.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceRequestMessage GetAddSelmelixDeviceRequestMessageFromElement
    (
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default
    )
    {
        // The single-element overload above is passed as the per-item reader, so the same prefix
        // and namespace defaults apply to the nested element.
        return xmlElement.GetObjectFromElement
        (
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
            GetAddSelmelixDeviceRequestMessageFromElement
        );
    }

    /// <summary>
    /// Returns an instance of <see cref="AddSelmelixDeviceRequestMessage" /> from its <see cref="XmlElement" />.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSelmelixDeviceRequestMessage? TryGetAddSelmelixDeviceRequestMessageFromElement
    (
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default
    )
    {
        // The Try variant returns null rather than failing when the named element is absent, as
        // its nullable return type shows.
        return xmlElement.TryGetObjectFromElement
        (
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
            GetAddSelmelixDeviceRequestMessageFromElement
        );
    }

    /// <summary>
    /// Returns an array of <see cref="AddSelmelixDeviceRequestMessage" /> from its <see cref="XmlElement" />.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceRequestMessage> GetAddSelmelixDeviceRequestMessageArrayFromElement
    (
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default
    )
    {
        // The null-forgiving operator only silences the compiler; it does not turn a null from the
        // helper into an empty list.
        return xmlElement.GetObjectArrayFromElement
        (
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
            GetAddSelmelixDeviceRequestMessageFromElement
        )!;
    }

    /// <summary>
    /// Returns an array of <see cref="AddSelmelixDeviceRequestMessage" /> from its <see cref="XmlElement" />.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSelmelixDeviceRequestMessage>? TryGetAddSelmelixDeviceRequestMessageArrayFromElement
    (
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default
    )
    {
        return xmlElement.TryGetObjectArrayFromElement
        (
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
            GetAddSelmelixDeviceRequestMessageFromElement
        );
    }

}
