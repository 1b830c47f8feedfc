using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Schema;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// An interface for Firmware.
/// </summary>
public partial interface IFirmware : IGraphSerializable
{

}

/// <summary>
/// Generated from OCPP 2.0.1 messages.
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Firmware")]
public sealed record Firmware : IFirmware
{
    /// <summary>
    /// Build a <see cref="Firmware"/> from a <see cref="JsonElement"/>.
    /// </summary>
    internal Firmware(JsonElement json)
    {
        // Optional fields use the Try readers and required fields use the Get readers. Here
        // installDateTime, signature and signingCertificate are optional, while location and
        // retrieveDateTime are required. Keep that split in line with the nullability of the
        // properties below.
        InstallDateTime = json.TryGetDateTimeOffset("installDateTime");
        // Location is a non-nullable string, so it is read with the required reader rather than
        // the Try variant.
        Location = json.GetString("location");
        RetrieveDateTime = json.GetDateTimeOffset("retrieveDateTime");
        Signature = json.TryGetString("signature");
        SigningCertificate = json.TryGetString("signingCertificate");
    }

    /// <summary>
    /// Build a <see cref="Firmware"/> from a <see cref="XmlElement"/>.
    /// </summary>
    internal Firmware(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The XML reader keeps the same required/optional split as the JSON constructor. Element
        // names are resolved through defaultPrefix and nsmgr, so the caller's prefix must be
        // mapped in nsmgr.
        InstallDateTime = xmlElement.TryGetDateTimeOffsetFromElement("installDateTime", defaultPrefix, nsmgr);
        Location = xmlElement.GetStringFromElement("location", defaultPrefix, nsmgr);
        RetrieveDateTime = xmlElement.GetDateTimeOffsetFromElement("retrieveDateTime", defaultPrefix, nsmgr);
        Signature = xmlElement.TryGetStringFromElement("signature", defaultPrefix, nsmgr);
        SigningCertificate = xmlElement.TryGetStringFromElement("signingCertificate", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Build a <see cref="Firmware"/> from raw values.
    /// </summary>
    public Firmware(string location, DateTimeOffset retrieveDateTime, DateTimeOffset? installDateTime = default, string? signature = default, string? signingCertificate = default)
    {
        // Location and retrieveDateTime come first as required parameters. The three optional
        // values default to null, so callers can build a record with only the required pair.
        InstallDateTime = installDateTime;
        Location = location;
        RetrieveDateTime = retrieveDateTime;
        Signature = signature;
        SigningCertificate = signingCertificate;
    }

    /// <summary>
    /// Write a <see cref="Firmware"/> to a <see cref="Utf8JsonWriter"/>.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        // The nullable optional values go through the Safe writers, while the required Location
        // and RetrieveDateTime are written directly. Property names must match those read by the
        // JSON constructor so a record round-trips.
        writer.SafeWriteDateTimeOffset("installDateTime", InstallDateTime);
        writer.WriteString("location", Location);
        // RetrieveDateTime is a non-nullable value, so there is no null case to guard here.
        writer.WriteDateTimeOffset("retrieveDateTime", RetrieveDateTime);
        writer.SafeWriteString("signature", Signature);
        writer.SafeWriteString("signingCertificate", SigningCertificate);
    }

    /// <summary>
    /// Write a <see cref="Firmware"/> instance to a <see cref="XmlWriter"/>.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is written in the urn:ieee:std:2030.5:ns namespace with no explicit prefix.
        // Attributes must be emitted before any child element, which is why
        // WriteXmlAttributesAsync runs before WriteXmlElementsAsync.
        await writer.WriteStartElementAsync(default, "Firmware", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Write the Xml attributes for the <see cref="Firmware"/>.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // Firmware has no XML attributes, but the hook keeps the same attributes-then-elements
        // shape as the other records.
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Write the sub-elements for the <see cref="Firmware"/>.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Element names and the required/optional split mirror the XML constructor. Renaming one
        // side alone breaks reading back what was written.
        await writer.SafeWriteDateTimeOffsetToElementAsync("installDateTime", default, default, InstallDateTime).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("location", default, default, Location).ConfigureAwait(false);
        await writer.WriteDateTimeOffsetToElementAsync("retrieveDateTime", default, default, RetrieveDateTime).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("signature", default, default, Signature).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("signingCertificate", default, default, SigningCertificate).ConfigureAwait(false);
    }

    /// <summary>
    /// The XML and JSON names are kept identical so both formats use the same field names.
    /// </summary>
    [XmlElement("installDateTime"), JsonPropertyName("installDateTime")]
    public DateTimeOffset? InstallDateTime { get; init; }


    [XmlElement("location"), JsonPropertyName("location")]
    public string Location { get; init; }


    [XmlElement("retrieveDateTime"), JsonPropertyName("retrieveDateTime")]
    public DateTimeOffset RetrieveDateTime { get; init; }


    [XmlElement("signature"), JsonPropertyName("signature")]
    public string? Signature { get; init; }


    [XmlElement("signingCertificate"), JsonPropertyName("signingCertificate")]
    public string? SigningCertificate { get; init; }


}

/// <summary>
/// These are thin extension wrappers. Each wrapper that takes a property name hands the property
/// lookup to the shared helpers and builds each object through the Firmware JSON constructor.
/// </summary>
public static class FirmwareJsonSerializer
{
    /// <summary>
    /// Get a <see cref="Firmware"/> instance from a <see cref="JsonElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Firmware GetFirmware(this JsonElement element)
    {
        return new Firmware(element);
    }

    /// <summary>
    /// Get a <see cref="Firmware"/> instance from a property of the <paramref name="element"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Firmware GetFirmware(this JsonElement element, string propertyName)
    {
        // The static lambda captures nothing, so no closure is allocated per call.
        return element.GetObject(propertyName, static e => e.GetFirmware());
    }

    /// <summary>
    /// Try to get a <see cref="Firmware"/> instance from a property of the <paramref name="element"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Firmware? TryGetFirmware(this JsonElement element, string propertyName)
    {
        // The Try variant returns a nullable Firmware. It is intended for a Firmware value that is
        // optional in its parent.
        return element.TryGetObject(propertyName, static e => e.GetFirmware());
    }

    /// <summary>
    /// Get a <see cref="Firmware"/> array from a <see cref="JsonElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Firmware> GetFirmwareArray(this JsonElement element)
    {
        return element.GetObjectArray(static e => e.GetFirmware());
    }

    /// <summary>
    /// Get a <see cref="Firmware"/> array from a property of the <paramref name="element"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Firmware> GetFirmwareArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static e => e.GetFirmware());
    }

    /// <summary>
    /// Try to get a <see cref="Firmware"/> array from a property of the <paramref name="element"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Firmware>? TryGetFirmwareArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, static e => e.GetFirmware());
    }
}

/// <summary>
/// Every overload falls back to the "ns" prefix bound to urn:ieee:std:2030.5:ns when the caller
/// passes no prefix or namespace manager. This lets plain elements be read without setting up a
/// manager first.
/// </summary>
public static class FirmwareXmlSerializer
{
    /// <summary>
    /// Get a <see cref="Firmware" /> instance from an <see cref="XmlElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Firmware GetFirmwareFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // The fallback prefix and the namespace it is bound to must stay the same string pair. If
        // they diverge, the element lookups in the constructor resolve against the wrong
        // namespace.
        return new Firmware(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Get a <see cref="Firmware" /> instance from a sub-element of the <paramref name="xmlElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Firmware GetFirmwareFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // The single-element overload is passed as the per-item reader, so nested and list reads
        // share the same defaults.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareFromElement);
    }

    /// <summary>
    /// Try to get a <see cref="Firmware" /> instance from a sub-element of the <paramref name="xmlElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Firmware? TryGetFirmwareFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareFromElement);
    }

    /// <summary>
    /// Get a <see cref="Firmware" /> array from a sub-element of the <paramref name="xmlElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Firmware> GetFirmwareArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareFromElement);
    }

    /// <summary>
    /// Try to get a <see cref="Firmware" /> array from a sub-element of the <paramref name="xmlElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Firmware>? TryGetFirmwareArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareFromElement);
    }
}
