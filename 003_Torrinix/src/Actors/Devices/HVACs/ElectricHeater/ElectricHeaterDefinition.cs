/*
 * Describes an electric heater to be defined, with the same brand, installed and model fields as
 * the controller, and can be built from values, from JSON or from an XML element. It can be
 * written back out as JSON or as XML in the urn:ieee:std:2030.5:ns namespace. Each reader and
 * writer handles the base HVAC fields first and then the three heater fields, so the order stays
 * the same across formats. Two static classes add extension readers on JsonElement and XmlElement,
 * and all of them end in the constructors here. When a caller gives no prefix or namespace
 * manager, the XML readers fall back to the prefix "ns" bound to that namespace.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

#nullable enable

namespace Torrinix.Actors.Devices.HVACs.ElectricHeater;

/// <summary>
/// The type name and namespace here match the literals written by ToXmlAsync and used by the XML
/// readers below.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ElectricHeaterDefinition")]
public sealed record ElectricHeaterDefinition : HVACDefinition, IElectricHeaterDefinition
{
    /// <summary>
    /// Only isInstalled and name are required. Brand and model are stored here, and the other
    /// optional values are passed on to the base.
    /// </summary>
    public ElectricHeaterDefinition(bool isInstalled, string name, string? brand = null, string? description = null, IEnumerable<string>? hashTags = null, bool? isRemoved = null, string? model = null, DateTimeOffset? removedDate = null) : base(name, description, hashTags, isRemoved, removedDate)
    {
        Brand = brand;
        IsInstalled = isInstalled;
        Model = model;
    }

    internal ElectricHeaterDefinition(JsonElement json) : base(json)
    {
        Brand = json.TryGetString("brand");
        IsInstalled = json.GetBoolean("installed");
        Model = json.TryGetString("model");
    }

    /// <summary>
    /// Child elements are looked up by defaultPrefix, so nsmgr must map that prefix to the
    /// namespace the document uses, or the lookups cannot match.
    /// </summary>
    internal ElectricHeaterDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(
        xmlElement, defaultPrefix, nsmgr)
    {
        // As in the JSON path, brand and model use the Try readers and may be null, while
        // installed uses the required reader.
        Brand = xmlElement.TryGetStringFromElement("brand", defaultPrefix, nsmgr);
        IsInstalled = xmlElement.GetBooleanFromElement("installed", defaultPrefix, nsmgr);
        Model = xmlElement.TryGetStringFromElement("model", defaultPrefix, nsmgr);
    }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);

        writer.SafeWriteString("brand", Brand);
        writer.WriteBoolean("installed", IsInstalled);
        writer.SafeWriteString("model", Model);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Passing a null prefix lets the XmlWriter pick a prefix bound to the URN, or write a
        // default namespace declaration if none is in scope.
        await writer.WriteStartElementAsync(null, "ElectricHeaterDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child content, because XmlWriter rejects
        // attributes once an element has content, so this step has to stay before the elements.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base elements come first, so the output order is the inherited elements, then brand,
        // installed and model.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.SafeWriteStringToElementAsync("brand", null, null, Brand).ConfigureAwait(false);
        await writer.WriteBooleanToElementAsync("installed", null, null, IsInstalled).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("model", null, null, Model).ConfigureAwait(false);
    }

    /// <summary>
    /// Manufacturer of the unit.
    /// </summary>
    [JsonPropertyName("brand")]
    [XmlElement("brand")]
    public string? Brand { get; init; }

    /// <summary>
    /// Indicates whether the unit has been installed.
    /// </summary>
    [JsonPropertyName("installed")]
    [XmlElement("installed")]
    public bool IsInstalled { get; init; }

    /// <summary>
    /// Manufacturer's model or part of the unit.
    /// </summary>
    [JsonPropertyName("model")]
    [XmlElement("model")]
    public string? Model { get; init; }
}

/// <inheritdoc />
public static class ElectricHeaterDefinitionJsonSerializer
{
    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricHeaterDefinition GetElectricHeaterDefinition(this JsonElement element) =>
        new(element);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricHeaterDefinition GetElectricHeaterDefinition(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetElectricHeaterDefinition);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricHeaterDefinition? TryGetElectricHeaterDefinition(this JsonElement element,
        string propertyName) =>
        element.TryGetObject(propertyName, GetElectricHeaterDefinition);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricHeaterDefinition> GetElectricHeaterDefinitionArray(this JsonElement element) =>
        element.GetObjectArray(GetElectricHeaterDefinition);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricHeaterDefinition> GetElectricHeaterDefinitionArray(this JsonElement element,
        string propertyName) =>
        element.GetObjectArray(propertyName, GetElectricHeaterDefinition);

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricHeaterDefinition>? TryGetElectricHeaterDefinitionArray(
        this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetElectricHeaterDefinition);
}

/// <inheritdoc />
public static class ElectricHeaterDefinitionXmlSerializer
{
    /// <summary>
    /// With no optional arguments the prefix becomes "ns" and a manager is built that binds "ns" to
    /// urn:ieee:std:2030.5:ns, so the constructor looks for children such as ns:brand. A caller
    /// passing its own defaultPrefix should also pass an nsmgr that binds that prefix, because the
    /// fallback manager is built for "ns".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricHeaterDefinition GetElectricHeaterDefinitionFromElement(this XmlElement xmlElement,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Finds the child named propertyName under the same defaults, then hands it to the overload
    /// above as the method group that builds the record.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricHeaterDefinition GetElectricHeaterDefinitionFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricHeaterDefinitionFromElement);

    /// <summary>
    /// This is the Try counterpart of the named lookup above, with a nullable return.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricHeaterDefinition? TryGetElectricHeaterDefinitionFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricHeaterDefinitionFromElement);

    /// <summary>
    /// Builds one definition per matching element through the same element-level overload and
    /// returns them as a read-only list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricHeaterDefinition> GetElectricHeaterDefinitionArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricHeaterDefinitionFromElement);

    /// <summary>
    /// This is the Try form of the array reader, and its nullable list is what the caller gets back
    /// where the non-Try form would return a list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricHeaterDefinition>? TryGetElectricHeaterDefinitionArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricHeaterDefinitionFromElement);
}
