namespace Torrinix.Actors.Devices.UninterruptiblePowerSupplies;

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Graph;
using Torrinix.Text.Json;

/// <summary>
/// Generic configuration defines a 2030.5 UninterruptiblePowerSupplyConfiguration structure.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UninterruptiblePowerSupplyConfiguration")]
public sealed record UninterruptiblePowerSupplyConfiguration : ComponentConfiguration, IUninterruptiblePowerSupplyConfiguration
{
    /// <summary>
    /// Construct a <see cref="UninterruptiblePowerSupplyConfiguration"/> instance.
    /// </summary>
    /// <param name="id">Unique identifier for the device. Should be a UUID.</param>
    /// <param name="isInstalled">Is it installed.</param>
    /// <param name="brand">Device brand or name.</param>
    /// <param name="isRemoved">Is it removed.</param>
    /// <param name="isSynced">Is it synced.</param>
    /// <param name="model">Device model number or serial number.</param>
    /// <param name="upsType">The UPS type.</param>
    public UninterruptiblePowerSupplyConfiguration(Guid id, bool isInstalled, string? brand = null, bool? isRemoved = null, bool? isSynced = null, string? model = null, string? upsType = null) : base(id, isInstalled, isRemoved, isSynced)
    {
        // The identifier and the installed, removed and synced flags are handled by the base
        // component configuration. This record adds only the three optional descriptive strings,
        // each of which stays null when not supplied.
        Brand     = brand;
        Model     = model;
        UpsType    = upsType;
    }

    /// <summary>
    /// Device brand or name.
    /// </summary>
    [JsonPropertyName("brand")]
    [XmlElement("brand")]
    public string? Brand { get; init; }

    /// <summary>
    /// Device model number or serial number.
    /// </summary>
    [JsonPropertyName("model")]
    [XmlElement("model")]
    public string? Model { get; init; }

    /// <summary>
    /// Gets the configuration type.
    /// </summary>
    [JsonPropertyName("type")]
    [XmlElement("type")]
    public override ConfigurableComponentType Type => ConfigurableComponentType.UPS;

    /// <summary>
    /// The UPS type.
    /// </summary>
    [JsonPropertyName("ups_type")]
    [XmlElement("ups_type")]
    public string? UpsType { get; init; }

    /// <summary>
    /// The base constructor reads the shared component fields first, and then the three optional
    /// strings are read here. Each uses the tolerant getter, so a JSON object lacking brand, model
    /// or "ups_type" still parses with those fields left null.
    /// </summary>
    internal UninterruptiblePowerSupplyConfiguration(JsonElement json) : base(json)
    {
        Brand         = json.TryGetString("brand");
        Model        = json.TryGetString("model");
        // The JSON key is "ups_type" in snake case, matching its JsonPropertyName and the writer
        // rather than the C# property name.
        UpsType       = json.TryGetString("ups_type");
    }

    /// <summary>
    /// XML counterpart of the JSON constructor. The base class consumes the shared elements with
    /// the same prefix and namespace manager, so both must resolve the 2030.5 namespace.
    /// </summary>
    internal UninterruptiblePowerSupplyConfiguration(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        Brand         = xmlElement.TryGetStringFromElement("brand", defaultPrefix, nsmgr);
        Model         = xmlElement.TryGetStringFromElement("model", defaultPrefix, nsmgr);
        UpsType       = xmlElement.TryGetStringFromElement("ups_type", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base fields are written first into the same JSON object. This record writes no object
        // start or end itself, so the caller supplies the enclosing braces.
        base.ToJson(writer);
        writer.SafeWriteString("brand", Brand);
        writer.SafeWriteString("model", Model);
        writer.SafeWriteString("ups_type", UpsType);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace here must agree with the XmlType attribute on this
        // record.
        await writer.WriteStartElementAsync(null, "UninterruptiblePowerSupplyConfiguration", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base elements come before brand, model and ups_type in the output. The reader looks
        // elements up by name, so this order only matters if a schema enforces it.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("brand", null, null, Brand).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("model", null, null, Model).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("ups_type", null, null, UpsType).ConfigureAwait(false);
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // Record ToString support. A separator is needed only when the base has already printed
        // members; otherwise the output would start with a stray comma.
        if (base.PrintMembers(builder))
        {
            builder.
                Append(", ");
        }

        // Null strings append nothing, so a missing brand prints as "Brand = " followed directly
        // by the separator.
        builder.
            Append("Brand = ").Append(Brand).
            Append(", Model = ").Append(Model).
            Append(", UpsType = ").Append(UpsType);
        // The method returns true because members were always appended, which tells any derived
        // printer to add its own separator.
        return true;
    }
}

/// <summary>
/// Defines the <see cref="System.Text.Json"/> extensions for the <see cref="UninterruptiblePowerSupplyConfiguration"/> objects.
/// </summary>
public static class UninterruptiblePowerSupplyConfigurationJsonSerializer
{
    /// <summary>
    /// Converts a <see cref="JsonElement"/> element into a <see cref="UninterruptiblePowerSupplyConfiguration"/> object.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to be converted.</param>
    /// <returns>The <see cref="UninterruptiblePowerSupplyConfiguration"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninterruptiblePowerSupplyConfiguration GetUninterruptiblePowerSupplyConfiguration(this JsonElement element)
      => new (element);

    /// <summary>
    /// Converts a <see cref="JsonElement"/> element into a <see cref="UninterruptiblePowerSupplyConfiguration"/> object.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to be converted.</param>
    /// <param name="propertyName">The property name to search for and, convert to an instance of <see cref="UninterruptiblePowerSupplyConfiguration"/>.</param>
    /// <returns>The <see cref="UninterruptiblePowerSupplyConfiguration"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninterruptiblePowerSupplyConfiguration GetUninterruptiblePowerSupplyConfiguration(this JsonElement element, string propertyName)
      => element.GetObject(propertyName, GetUninterruptiblePowerSupplyConfiguration);

    /// <summary>
    /// Converts a <see cref="JsonElement"/> element into a <see cref="UninterruptiblePowerSupplyConfiguration"/> object.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to be converted.</param>
    /// <param name="propertyName">The property name to search for and, convert to an instance of <see cref="UninterruptiblePowerSupplyConfiguration"/>.</param>
    /// <returns>The <see cref="UninterruptiblePowerSupplyConfiguration"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninterruptiblePowerSupplyConfiguration? TryGetUninterruptiblePowerSupplyConfiguration(this JsonElement element, string propertyName)
      => element.TryGetObject(propertyName, GetUninterruptiblePowerSupplyConfiguration);

    /// <summary>
    /// Converts a <see cref="JsonElement"/> element into a sequence of <see cref="UninterruptiblePowerSupplyConfiguration"/> objects.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to be converted.</param>
    /// <returns>The sequence of <see cref="UninterruptiblePowerSupplyConfiguration"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UninterruptiblePowerSupplyConfiguration> GetUninterruptiblePowerSupplyConfigurationArray(this JsonElement element)
      => element.GetObjectArray(GetUninterruptiblePowerSupplyConfiguration);

    /// <summary>
    /// Converts a <see cref="JsonElement"/> element into a sequence of <see cref="UninterruptiblePowerSupplyConfiguration"/> objects.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to be converted.</param>
    /// <param name="propertyName">The property name to search for and, convert to an instance of <see cref="IReadOnlyList{T}"/>.</param>
    /// <returns>The sequence of <see cref="UninterruptiblePowerSupplyConfiguration"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UninterruptiblePowerSupplyConfiguration> GetUninterruptiblePowerSupplyConfigurationArray(this JsonElement element, string propertyName)
      => element.GetObjectArray(propertyName, GetUninterruptiblePowerSupplyConfiguration);

    /// <summary>
    /// Converts a <see cref="JsonElement"/> element into a sequence of <see cref="UninterruptiblePowerSupplyConfiguration"/> objects.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> to be converted.</param>
    /// <param name="propertyName">The property name to search for and, convert to an instance of <see cref="IReadOnlyList{T}"/>.</param>
    /// <returns>The sequence of <see cref="UninterruptiblePowerSupplyConfiguration"/> objects.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UninterruptiblePowerSupplyConfiguration>? TryGetUninterruptiblePowerSupplyConfigurationArray(this JsonElement element, string propertyName)
      => element.TryGetObjectArray(propertyName, GetUninterruptiblePowerSupplyConfiguration);
}
