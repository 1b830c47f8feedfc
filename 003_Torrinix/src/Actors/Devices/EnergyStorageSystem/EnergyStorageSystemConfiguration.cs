using Torrinix.Actors.Configuration;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.EnergyStorageSystem;

/// <summary>
/// Manages the configuration of an EnergyStorageSystem
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "EnergyStorageSystemConfiguration")]
public sealed record EnergyStorageSystemConfiguration : ComponentConfiguration, IEnergyStorageSystemConfiguration
{
    /// <summary>
    /// The Brand for the component
    /// </summary>
    [XmlElement("brand"), JsonPropertyName("brand")]
    public string? Brand { get; init; }

    /// <summary>
    /// The Model for the component
    /// </summary>
    [XmlElement("model"), JsonPropertyName("model")]
    public string? Model { get; init; }

    /// <summary>
    /// The Rated Kwh for the component
    /// </summary>
    [XmlElement("rated_kwh"), JsonPropertyName("rated_kwh")]
    public decimal? RatedKwh { get; init; }

    /// <summary>
    /// The Power Reserve Soc for the component
    /// </summary>
    [XmlElement("reserve"), JsonPropertyName("reserve")]
    public decimal? PowerReserveSoC { get; init; }

    /// <summary>
    /// The Serial Number for the component
    /// </summary>
    [XmlElement("serial_number"), JsonPropertyName("serial_number")]
    public string? SerialNumber { get; init; }


    /// <summary>
    /// Defines the type of system component.
    /// </summary>
    [XmlElement("type"), JsonPropertyName("type")]
    public override Torrinix.Actors.Configuration.ConfigurableComponentType Type => ConfigurableComponentType.ESS;

    /*ncrunch: no coverage start */
    /// <summary>
    /// An implicit constructor
    /// </summary>
    /// <param name="id">The id of the component(typically the EndDeviceId for IEEE2030.5/SunSpec Certified Resources/Device Certified Resource)</param>
    /// <param name="isInstalled">The installation state of the component</param>
    /// <param name="brand">The Brand for the component</param>
    /// <param name="isRemoved">The removal state of the component</param>
    /// <param name="isSynced">The synchronization state of the component</param>
    /// <param name="model">The Model for the component</param>
    /// <param name="powerReserveSoC">The Power Reserve Soc for the component</param>
    /// <param name="ratedKwh">The Rated Kwh for the component</param>
    /// <param name="serialNumber">The Serial Number for the component</param>
    public EnergyStorageSystemConfiguration(Guid id, bool isInstalled, string? brand = null, bool? isRemoved = null, bool? isSynced = null, string? model = null, decimal? powerReserveSoC = null, decimal? ratedKwh = null, string? serialNumber = null) : base(id, isInstalled, isRemoved, isSynced)
    {
        // The values are assigned as given, with no range check. For example, a reserve of 150 or
        // a negative kWh is stored unchanged.
        Brand = brand;
        Model = model;
        RatedKwh = ratedKwh;
        PowerReserveSoC = powerReserveSoC;
        SerialNumber = serialNumber;
    }
    /*ncrunch: no coverage end */

    internal EnergyStorageSystemConfiguration(global::System.Text.Json.JsonElement json) : base(json)
    {
        // These keys must match the JsonPropertyName attributes and ToJson. If one is renamed in
        // only one place, round-trips silently lose that value, because a TryGet read yields null
        // rather than failing.
        this.Brand = json.TryGetString("brand");
        this.Model = json.TryGetString("model");
        // "reserve" fills PowerReserveSoC. The JSON key differs from the property name, so a
        // rename must keep the key.
        this.PowerReserveSoC = json.TryGetDecimal("reserve");
        this.RatedKwh = json.TryGetDecimal("rated_kwh");
        this.SerialNumber = json.TryGetString("serial_number");
    }

    internal EnergyStorageSystemConfiguration(global::System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        // Reads use the caller's prefix and namespace manager, which must map that prefix to the
        // namespace of these elements, or every field reads as null.
        this.Brand = xmlElement.TryGetStringFromElement("brand", defaultPrefix, nsmgr);
        this.Model = xmlElement.TryGetStringFromElement("model", defaultPrefix, nsmgr);
        this.PowerReserveSoC = xmlElement.TryGetDecimalFromElement("reserve", defaultPrefix, nsmgr);
        this.RatedKwh = xmlElement.TryGetDecimalFromElement("rated_kwh", defaultPrefix, nsmgr);
        this.SerialNumber = xmlElement.TryGetStringFromElement("serial_number", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public override void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
    {
        // The base members are written first so that component fields precede device fields in the
        // same JSON object. The base call must stay first and this method must not open its own
        // object.
        base.ToJson(writer);
        global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteString(writer, "brand", this.Brand);
        global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteString(writer, "model", this.Model);
        // In the JSON output rated_kwh comes before reserve, while the constructor reads reserve
        // first. The order does not matter for reading by key.
        global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteDecimal(writer, "rated_kwh", this.RatedKwh);
        global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteDecimal(writer, "reserve", this.PowerReserveSoC);
        global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteString(writer, "serial_number", this.SerialNumber);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
    {
        // A null prefix lets the writer pick or declare the prefix for the 2030.5 namespace. The
        // element name must match the XmlType TypeName so readers find it.
        await writer.WriteStartElementAsync(null, "EnergyStorageSystemConfiguration", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes must be written before any child element. Once an element's content has
        // started, XmlWriter no longer accepts attributes for it.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(global::System.Xml.XmlWriter writer)
    {
        // Base elements go first. Readers that look up elements by name do not depend on this
        // order, but the output stays stable.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

        // The null prefix and namespace leave child elements in the enclosing default namespace
        // that the start element declared.
        await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteStringToElementAsync(writer, "brand", null, null, this.Brand).ConfigureAwait(false);
        await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteStringToElementAsync(writer, "model", null, null, this.Model).ConfigureAwait(false);
        await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteDecimalToElementAsync(writer, "rated_kwh", null, null, this.RatedKwh).ConfigureAwait(false);
        await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteDecimalToElementAsync(writer, "reserve", null, null, this.PowerReserveSoC).ConfigureAwait(false);
        await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteStringToElementAsync(writer, "serial_number", null, null, this.SerialNumber).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("EnergyStorageSystemConfiguration");
        builder.Append(" { ");
        // A space is added only when PrintMembers reports it wrote something. Otherwise the output
        // is "EnergyStorageSystemConfiguration { }" with no extra space.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // A comma follows base members only if the base wrote any, which avoids a leading ", ".
        if (base.PrintMembers(builder))
            builder.Append(", ");
        builder.Append("Brand = ");
        builder.Append(Brand);
        builder.Append(", Model = ");
        builder.Append(Model);
        builder.Append(", RatedKwh = ");
        // A null decimal? gives an empty string from ToString, so an unset value prints as
        // "RatedKwh = " with nothing after it.
        builder.Append(RatedKwh.ToString());
        builder.Append(", PowerReserveSoC = ");
        builder.Append(PowerReserveSoC.ToString());
        builder.Append(", SerialNumber = ");
        builder.Append(SerialNumber);
        return true;
    }
}

/// <summary>
/// JSON counterparts of the XML readers. Each overload funnels into the JsonElement constructor, so
/// JSON property names are defined in that constructor alone.
/// </summary>
public static class EnergyStorageSystemConfigurationJsonSerializer
{

    /* ncrunch: begin coverage exclude */
    /// <summary>
    /// Converts an JsonElement object to a  object.
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyStorageSystemConfiguration GetEnergyStorageSystemConfiguration(this global::System.Text.Json.JsonElement element)
    {
        return new EnergyStorageSystemConfiguration(element);
    }
    /* ncrunch: end coverage exclude */

    /* ncrunch: begin coverage exclude */
    /// <summary>
    /// Converts an JsonElement object to a  object.
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
                    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyStorageSystemConfiguration GetEnergyStorageSystemConfiguration(this global::System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObject<EnergyStorageSystemConfiguration>(propertyName, EnergyStorageSystemConfigurationJsonSerializer.GetEnergyStorageSystemConfiguration);
    }
    /* ncrunch: end coverage exclude */


    /* ncrunch: begin coverage exclude */
    /// <summary>
    /// Converts an JsonElement object to a  object.
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnergyStorageSystemConfiguration? TryGetEnergyStorageSystemConfiguration(this global::System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetObject<EnergyStorageSystemConfiguration>(propertyName, EnergyStorageSystemConfigurationJsonSerializer.GetEnergyStorageSystemConfiguration);
    }
    /* ncrunch: end coverage exclude */


    /// <summary>
    /// Converts an JsonElement array to a  IReadOnlyList of EnergyStorageSystemConfiguration objects.
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<EnergyStorageSystemConfiguration> GetEnergyStorageSystemConfigurationArray(this global::System.Text.Json.JsonElement element)
    {
        return element.GetObjectArray<EnergyStorageSystemConfiguration>(EnergyStorageSystemConfigurationJsonSerializer.GetEnergyStorageSystemConfiguration);
    }

    /// <summary>
    /// Converts an JsonElement array to a  IReadOnlyList of EnergyStorageSystemConfiguration objects.
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
                        /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<EnergyStorageSystemConfiguration> GetEnergyStorageSystemConfigurationArray(this global::System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObjectArray<EnergyStorageSystemConfiguration>(propertyName, EnergyStorageSystemConfigurationJsonSerializer.GetEnergyStorageSystemConfiguration);
    }

    /// <summary>
    /// Converts an JsonElement array to a  IReadOnlyList of EnergyStorageSystemConfiguration objects.
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<EnergyStorageSystemConfiguration>? TryGetEnergyStorageSystemConfigurationArray(this global::System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray<EnergyStorageSystemConfiguration>(propertyName, EnergyStorageSystemConfigurationJsonSerializer.GetEnergyStorageSystemConfiguration);
    }

}
