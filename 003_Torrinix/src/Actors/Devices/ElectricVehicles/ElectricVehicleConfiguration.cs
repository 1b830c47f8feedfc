/*
 * Holds the settings of an electric-vehicle component (battery capacity, minimum DC and user state
 * of charge, make, model, year and transaction profile) as an immutable record, and moves it to
 * and from JSON and XML in the IEEE 2030.5 namespace. Each format has one reading constructor and
 * matching writers: the JSON constructor pairs with ToJson, and the XML constructor with
 * ToXmlAsync and WriteXmlElementsAsync. Reading and writing both call the base
 * ComponentConfiguration first, so inherited members come ahead of these ones. The two static
 * extension classes are the public ways in for reading, handing an element, or each item under a
 * named property or array, to those internal constructors. The XML ones use the prefix "ns" and a
 * namespace manager binding it to the 2030.5 namespace whenever the caller passes neither.
 */
namespace Torrinix.Actors.Devices.ElectricVehicles;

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
///     The configuration of an electric vehicle component.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(ElectricVehicleConfiguration))]
public sealed record ElectricVehicleConfiguration : ComponentConfiguration, IElectricVehicleConfiguration
{
    /// <summary>
    /// Builds a configuration in code. Make and model must be supplied, while every other member is
    /// optional and stays null when left out. The type is not a parameter because Type always
    /// returns EV. The id and the installed, removed and synced flags go to the base constructor.
    /// </summary>
    public ElectricVehicleConfiguration(Guid id,
                                        bool isInstalled,
                                        string make,
                                        string model,
                                        decimal? batteryKwh = null,
                                        decimal? evDcMinSoc = null,
                                        bool? isRemoved = null,
                                        bool? isSynced = null,
                                        string? transactionProfile = null,
                                        decimal? userSoc = null,
                                        int? year = null) : base(id, isInstalled, isRemoved, isSynced)
    {
        // Plain assignments with no range checks, so capacity and state-of-charge values are
        // stored exactly as given, zero or negative included.
        BatteryKwh         = batteryKwh;
        EvDcMinSoc         = evDcMinSoc;
        Make               = make;
        Model              = model;
        TransactionProfile = transactionProfile;
        UserSoc            = userSoc;
        Year               = year;
    }

    /// <summary>
    /// Reads a configuration from a JSON object after the base constructor has read the inherited
    /// members from the same element. The keys match the JsonPropertyName attributes and the keys
    /// ToJson writes.
    /// </summary>
    internal ElectricVehicleConfiguration(JsonElement json) : base(json)
    {
        // The optional members use the TryGet readers, whose results fill the nullable properties.
        BatteryKwh         = json.TryGetDecimal("batteryKwh");
        EvDcMinSoc         = json.TryGetDecimal("evDcMinSoc");
        // Make and model use the Get readers rather than TryGet and fill non-nullable properties,
        // matching the constructor that requires them.
        Make               = json.GetString("make");
        Model              = json.GetString("model");
        TransactionProfile = json.TryGetString("transactionProfile");
        UserSoc            = json.TryGetDecimal("userSoc");
        Year               = json.TryGetInt32("year");
    }

    /// <summary>
    /// Reads a configuration from an XML element. The same defaultPrefix and nsmgr go to the base
    /// constructor and to every child lookup, so all member elements are resolved under one prefix.
    /// The extension methods supply "ns" and a manager for the 2030.5 namespace when the caller
    /// gives none.
    /// </summary>
    internal ElectricVehicleConfiguration(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
        base(xmlElement, defaultPrefix, nsmgr)
    {
        // As in the JSON constructor, capacity and state-of-charge values use the Try readers,
        // while make and model use the Get readers.
        BatteryKwh = xmlElement.TryGetDecimalFromElement("batteryKwh", defaultPrefix, nsmgr);
        EvDcMinSoc = xmlElement.TryGetDecimalFromElement("evDcMinSoc", defaultPrefix, nsmgr);
        Make       = xmlElement.GetStringFromElement("make", defaultPrefix, nsmgr);
        Model      = xmlElement.GetStringFromElement("model", defaultPrefix, nsmgr);

        // The child element names match the ones WriteXmlElementsAsync writes.
        TransactionProfile = xmlElement.TryGetStringFromElement("transactionProfile", defaultPrefix, nsmgr);
        UserSoc            = xmlElement.TryGetDecimalFromElement("userSoc", defaultPrefix, nsmgr);
        Year               = xmlElement.TryGetInt32FromElement("year", defaultPrefix, nsmgr);
    }

    /// <summary>
    ///     Gets the battery capacity in kWh.
    /// </summary>
    [XmlElement("batteryKwh")]
    [JsonPropertyName("batteryKwh")]
    public decimal? BatteryKwh { get; init; }

    /// <summary>
    ///     Gets the minimum DC state of charge.
    /// </summary>
    [XmlElement("evDcMinSoc")]
    [JsonPropertyName("evDcMinSoc")]
    public decimal? EvDcMinSoc { get; init; }

    /// <summary>
    ///     Gets the make.
    /// </summary>
    [XmlElement("make")]
    [JsonPropertyName("make")]
    public string Make { get; init; }

    /// <summary>
    ///     Gets the model.
    /// </summary>
    [XmlElement("model")]
    [JsonPropertyName("model")]
    public string Model { get; init; }

    /// <summary>
    ///     Gets the transaction profile.
    /// </summary>
    [XmlElement("transactionProfile")]
    [JsonPropertyName("transactionProfile")]
    public string? TransactionProfile { get; init; }

    /// <summary>
    ///     Gets the <see cref="ConfigurableComponentType" />.
    /// </summary>
    [XmlElement("type")]
    [JsonPropertyName("type")]
    public override ConfigurableComponentType Type => ConfigurableComponentType.EV;

    /// <summary>
    ///     Gets the user state of charge.
    /// </summary>
    [XmlElement("userSoc")]
    [JsonPropertyName("userSoc")]
    public decimal? UserSoc { get; init; }

    /// <summary>
    ///     Gets the year.
    /// </summary>
    [XmlElement("year")]
    [JsonPropertyName("year")]
    public int? Year { get; init; }

    /// <summary>
    /// Produces the record-style text form. For example, with BatteryKwh 75 and every other
    /// optional member unset, the result is ElectricVehicleConfiguration { &lt;base members&gt;,
    /// BatteryKwh = 75, EvDcMinSoc = , Make = ..., ..., Year =  }, with PrintMembers supplying
    /// everything between the braces.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();

        // nameof yields the fixed text ElectricVehicleConfiguration, not a runtime type name.
        builder.Append(nameof(ElectricVehicleConfiguration));
        builder.Append(" { ");

        // PrintMembers here always returns true, so the space before the closing brace is always
        // added.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');

        return builder.ToString();
    }

    /// <summary>
    /// Writes this record's members as name/value pairs into a JSON object the caller has already
    /// opened; it neither starts nor ends the object itself, and Utf8JsonWriter rejects named
    /// values outside an object.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base members are written first, the same order in which the JSON constructor reads them.
        base.ToJson(writer);
        // The SafeWrite helpers take nullable values. Make and Model instead use the writer's own
        // WriteString, which writes a JSON null when the string is null.
        writer.SafeWriteDecimal("batteryKwh", BatteryKwh);
        writer.SafeWriteDecimal("evDcMinSoc", EvDcMinSoc);
        writer.WriteString("make", Make);
        writer.WriteString("model", Model);
        writer.SafeWriteString("transactionProfile", TransactionProfile);
        writer.SafeWriteDecimal("userSoc", UserSoc);
        writer.SafeWriteInt32("year", Year);
    }

    /// <summary>
    /// Appends the member list used by ToString. The separator before BatteryKwh is added only when
    /// the base reports that it printed something, so no leading comma appears otherwise.
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        // StringBuilder appends nothing for a null value, so an unset member reads as, for
        // example, "EvDcMinSoc = " followed directly by the next comma.
        builder.Append("BatteryKwh = ");
        builder.Append(BatteryKwh);
        builder.Append(", EvDcMinSoc = ");
        builder.Append(EvDcMinSoc);
        builder.Append(", Make = ");
        builder.Append(Make);
        builder.Append(", Model = ");
        builder.Append(Model);
        builder.Append(", TransactionProfile = ");
        builder.Append(TransactionProfile);
        builder.Append(", UserSoc = ");
        builder.Append(UserSoc);
        builder.Append(", Year = ");
        builder.Append(Year);

        // Returns true every time because this method always appends its own seven members.
        return true;
    }

    /// <summary>
    /// Writes the whole record as an ElectricVehicleConfiguration element in the 2030.5 namespace,
    /// passing no explicit prefix.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // ConfigureAwait(false) lets each step continue without returning to the caller's
        // synchronization context.
        await writer.WriteStartElementAsync(null, nameof(ElectricVehicleConfiguration), "urn:ieee:std:2030.5:ns")
                    .ConfigureAwait(false);

        // Attributes must come before any child element because XmlWriter rejects attributes once
        // element content has started, hence attributes, then elements, then the end tag.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Writes only the child elements, without a wrapper, so ToXmlAsync or a caller that has opened
    /// its own element can use it. Base elements come first, then these members in the same order
    /// as ToJson.
    /// </summary>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

        // Nullable members go through the SafeWrite helpers, which take the nullable value
        // directly.
        await writer.SafeWriteDecimalToElementAsync("batteryKwh", null, null, BatteryKwh)
                    .ConfigureAwait(false);

        await writer.SafeWriteDecimalToElementAsync("evDcMinSoc", null, null, EvDcMinSoc)
                    .ConfigureAwait(false);

        // Make and Model use the non-Safe string writer, matching their non-nullable properties
        // and the Get readers in the XML constructor.
        await writer.WriteStringToElementAsync("make", null, null, Make).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("model", null, null, Model).ConfigureAwait(false);

        await writer.SafeWriteStringToElementAsync("transactionProfile", null, null, TransactionProfile)
                    .ConfigureAwait(false);

        await writer.SafeWriteDecimalToElementAsync("userSoc", null, null, UserSoc)
                    .ConfigureAwait(false);

        // Year is written last, as an Int32 element matching the TryGetInt32FromElement read in
        // the XML constructor.
        await writer.SafeWriteInt32ToElementAsync("year", null, null, Year)
                    .ConfigureAwait(false);
    }
}
/// <summary>
/// Class ElectricVehicleConfigurationJsonSerializer. This class cannot be inherited.
/// </summary>
public static class ElectricVehicleConfigurationJsonSerializer
{
    /// <summary>
    /// Gets the electric vehicle configuration.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <returns>ElectricVehicleConfiguration.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleConfiguration GetElectricVehicleConfiguration(this JsonElement element) =>
        new(element);

    /// <summary>
    /// Gets the electric vehicle configuration.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>ElectricVehicleConfiguration.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleConfiguration GetElectricVehicleConfiguration(this JsonElement element,
        string propertyName) =>
        element.GetObject<ElectricVehicleConfiguration>(propertyName, GetElectricVehicleConfiguration);

    /// <summary>
    /// Gets the electric vehicle configuration.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>ElectricVehicleConfiguration.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleConfiguration? TryGetElectricVehicleConfiguration(this JsonElement element,
        string propertyName) =>
        element.TryGetObject<ElectricVehicleConfiguration>(propertyName, GetElectricVehicleConfiguration);

    /// <summary>
    /// Gets the electric vehicle configuration array.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <returns>IReadOnlyList&lt;ElectricVehicleConfiguration&gt;.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricVehicleConfiguration> GetElectricVehicleConfigurationArray(
        this JsonElement element) =>
        (IReadOnlyList<ElectricVehicleConfiguration>)element.GetObjectArray<ElectricVehicleConfiguration>(
            GetElectricVehicleConfiguration);

    /// <summary>
    /// Gets the electric vehicle configuration array.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>IReadOnlyList&lt;ElectricVehicleConfiguration&gt;.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricVehicleConfiguration> GetElectricVehicleConfigurationArray(
        this JsonElement element, string propertyName) =>
        (IReadOnlyList<ElectricVehicleConfiguration>)element.GetObjectArray<ElectricVehicleConfiguration>(
            propertyName, GetElectricVehicleConfiguration);

    /// <summary>
    /// Gets the electric vehicle configuration array.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>IReadOnlyList&lt;ElectricVehicleConfiguration&gt;.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricVehicleConfiguration> TryGetElectricVehicleConfigurationArray(
        this JsonElement element, string propertyName) =>
        (IReadOnlyList<ElectricVehicleConfiguration>)element.TryGetObjectArray<ElectricVehicleConfiguration>(
            propertyName, GetElectricVehicleConfiguration);
}
/// <summary>
/// Class ElectricVehicleConfigurationXmlSerializer. This class cannot be inherited.
/// </summary>
public static class ElectricVehicleConfigurationXmlSerializer
{
    /// <summary>
    /// Gets the electric vehicle configuration from element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The NSMGR.</param>
    /// <returns>ElectricVehicleConfiguration.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleConfiguration GetElectricVehicleConfigurationFromElement(this XmlElement
        xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) =>
        new(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                                                        "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Gets the electric vehicle configuration from element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The NSMGR.</param>
    /// <returns>ElectricVehicleConfiguration.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleConfiguration GetElectricVehicleConfigurationFromElement(this XmlElement
        xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement<ElectricVehicleConfiguration>(propertyName, defaultPrefix ?? "ns",
                                        nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                                            "urn:ieee:std:2030.5:ns"),
                                        GetElectricVehicleConfigurationFromElement);

    /// <summary>
    /// Tries the electric vehicle configuration from element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The NSMGR.</param>
    /// <returns>ElectricVehicleConfiguration.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleConfiguration? TryGetElectricVehicleConfigurationFromElement(this XmlElement
        xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement<ElectricVehicleConfiguration>(propertyName, defaultPrefix ?? "ns",
                                           nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                                               "urn:ieee:std:2030.5:ns"),
                                           GetElectricVehicleConfigurationFromElement);

    /// <summary>
    /// Gets the electric vehicle configuration array from element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The NSMGR.</param>
    /// <returns>IReadOnlyList&lt;ElectricVehicleConfiguration&gt;.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricVehicleConfiguration> GetElectricVehicleConfigurationArrayFromElement(
        this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        (IReadOnlyList<ElectricVehicleConfiguration>)xmlElement.GetObjectArrayFromElement<ElectricVehicleConfiguration>(
                                             propertyName, defaultPrefix ?? "ns",
                                             nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                                                 "urn:ieee:std:2030.5:ns"),
                                             GetElectricVehicleConfigurationFromElement);

    /// <summary>
    /// Tries the electric vehicle configuration array from element.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <param name="defaultPrefix">The default prefix.</param>
    /// <param name="nsmgr">The NSMGR.</param>
    /// <returns>IReadOnlyList&lt;ElectricVehicleConfiguration&gt;.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricVehicleConfiguration> TryGetElectricVehicleConfigurationArrayFromElement(
        this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        (IReadOnlyList<ElectricVehicleConfiguration>)xmlElement.TryGetObjectArrayFromElement<ElectricVehicleConfiguration>(
                                                propertyName, defaultPrefix ?? "ns",
                                                nsmgr ?? xmlElement.DefaultNamespaceManager("ns",
                                                    "urn:ieee:std:2030.5:ns"),
                                                GetElectricVehicleConfigurationFromElement);
}
