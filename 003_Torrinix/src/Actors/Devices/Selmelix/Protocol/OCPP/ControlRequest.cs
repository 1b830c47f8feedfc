using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Schema;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// An interface for ControlRequest.
/// </summary>
public partial interface IControlRequest : IDataTransferRequest
{
}

/// <summary>
/// Generated from OCPP 2.0.1 messages.
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ControlRequest")]
public sealed record ControlRequest : DataTransferRequest, IControlRequest
{
    /// <summary>
    /// Build a <see cref="ControlRequest"/> from a <see cref="JsonElement"/>.
    /// </summary>
    internal ControlRequest(JsonElement json) : base(json)
    {
        // The base constructor runs first and reads the shared data-transfer fields. This line
        // then reads the control command from the "data" property, and "data" is required here.
        Control = Controls.ControlJsonSerializer.GetControl(json, "data");
    }

    /// <summary>
    /// Build a <see cref="ControlRequest"/> from a <see cref="XmlElement"/>.
    /// </summary>
    internal ControlRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        // The control is read from the "data" sub-element using an empty prefix while still
        // passing the caller's nsmgr. This is unlike the base fields, which use defaultPrefix.
        Control = Controls.ControlXmlSerializer.GetControlFromElement(xmlElement, "data", "", nsmgr);
    }

    /// <summary>
    /// Build a <see cref="ControlRequest"/> from raw values.
    /// </summary>
    public ControlRequest(Controls.IControl control, string? vendorId = default) : base(vendorId)
    {
        // The control object is stored as given. It is the payload later written under "data".
        Control = control;
    }

    /// <summary>
    /// Write a <see cref="ControlRequest"/> to a <see cref="Utf8JsonWriter"/>.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base fields are written before "data", and the overriding writer adds only the
        // control payload.
        base.ToJson(writer);
        writer.WriteObject("data", Control);
    }

    /// <summary>
    /// Write a <see cref="ControlRequest"/> instance to a <see cref="XmlWriter"/>.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name is ControlRequest rather than the base type's name, so the root
        // identifies the concrete message. Attributes are written before child elements, as
        // XmlWriter requires.
        await writer.WriteStartElementAsync(default, "ControlRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Write the sub-elements for the <see cref="ControlRequest"/>.
    /// </summary>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base sub-elements come first, followed by "data", which gives the same field order as
        // the JSON output.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("data", default, default, Control).ConfigureAwait(false);
    }

    [XmlElement("data"), JsonPropertyName("data")]
    public Controls.IControl Control { get; init; }

    /// <summary>
    /// MessageId is fixed to "Control" and is never read from input. Every ControlRequest therefore
    /// reports this id whatever the source document held.
    /// </summary>
    [XmlElement("messageId"), JsonPropertyName("messageId")]
    public override string MessageId => "Control";
}

/// <summary>
/// These wrappers route every JSON read through the internal ControlRequest constructor, so the
/// base fields and "data" are always read together.
/// </summary>
public static class ControlRequestJsonSerializer
{
    /// <summary>
    /// Get a <see cref="ControlRequest"/> instance from a <see cref="JsonElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlRequest GetControlRequest(this JsonElement element)
    {
        return new ControlRequest(element);
    }

    /// <summary>
    /// Get a <see cref="ControlRequest"/> instance from a property of the <paramref name="element"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlRequest GetControlRequest(this JsonElement element, string propertyName)
    {
        // The static lambda captures nothing, so no closure is allocated per lookup.
        return element.GetObject(propertyName, static e => e.GetControlRequest());
    }

    /// <summary>
    /// Try to get a <see cref="ControlRequest"/> instance from a property of the <paramref name="element"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlRequest? TryGetControlRequest(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, static e => e.GetControlRequest());
    }

    /// <summary>
    /// Get a <see cref="ControlRequest"/> array from a <see cref="JsonElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlRequest> GetControlRequestArray(this JsonElement element)
    {
        return element.GetObjectArray(static e => e.GetControlRequest());
    }

    /// <summary>
    /// Get a <see cref="ControlRequest"/> array from a property of the <paramref name="element"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlRequest> GetControlRequestArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, static e => e.GetControlRequest());
    }

    /// <summary>
    /// Try to get a <see cref="ControlRequest"/> array from a property of the <paramref name="element"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlRequest>? TryGetControlRequestArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, static e => e.GetControlRequest());
    }
}

/// <summary>
/// As with the Firmware helpers, a missing prefix or namespace manager falls back to "ns" bound to
/// urn:ieee:std:2030.5:ns.
/// </summary>
public static class ControlRequestXmlSerializer
{
    /// <summary>
    /// Get a <see cref="ControlRequest" /> instance from an <see cref="XmlElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlRequest GetControlRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // The fallback manager is built from the element itself, so callers without an existing
        // manager can still read a document.
        return new ControlRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Get a <see cref="ControlRequest" /> instance from a sub-element of the <paramref name="xmlElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlRequest GetControlRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlRequestFromElement);
    }

    /// <summary>
    /// Try to get a <see cref="ControlRequest" /> instance from a sub-element of the <paramref name="xmlElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ControlRequest? TryGetControlRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlRequestFromElement);
    }

    /// <summary>
    /// Get a <see cref="ControlRequest" /> array from a sub-element of the <paramref name="xmlElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlRequest> GetControlRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        // Array reads reuse the single-element overload per item, so each entry gets the same
        // prefix and manager defaults.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlRequestFromElement);
    }

    /// <summary>
    /// Try to get a <see cref="ControlRequest" /> array from a sub-element of the <paramref name="xmlElement"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ControlRequest>? TryGetControlRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlRequestFromElement);
    }
}
