using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Metadata;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Threading.Tasks;
using System.Web;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Actors;
using Torrinix.Actors.Configuration;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites.Residential;

#region Classes

/// <summary>
/// Configuration of a residential site.
/// </summary>
[XmlType(TypeName = "ResidentialSiteConfiguration", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ResidentialSiteConfiguration : ComponentConfiguration, IResidentialSiteConfiguration
{
    internal ResidentialSiteConfiguration(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        // Each value is read by element name under the given prefix; a missing element leaves the
        // property null rather than failing the whole read.
        this.AnnualAverageAtmosphericPressure = xmlElement.TryGetDoubleFromElement("annualAverageAtmosphericPressure", defaultPrefix, nsmgr);
        this.AnnualAverageTemperature = xmlElement.TryGetDoubleFromElement("annualAverageTemperature", defaultPrefix, nsmgr);
        this.Elevation = xmlElement.TryGetDoubleFromElement("elevation", defaultPrefix, nsmgr);
        this.Latitude = xmlElement.TryGetDoubleFromElement("latitude", defaultPrefix, nsmgr);
        this.Longitude = xmlElement.TryGetDoubleFromElement("longitude", defaultPrefix, nsmgr);
    }
    internal ResidentialSiteConfiguration(JsonElement json) : base(json)
    {
        // Each property is looked up by name, so a missing JSON property leaves the value null and
        // property order in the input does not matter.
        this.AnnualAverageAtmosphericPressure = json.TryGetDouble("annualAverageAtmosphericPressure");
        this.AnnualAverageTemperature = json.TryGetDouble("annualAverageTemperature");
        this.Elevation = json.TryGetDouble("elevation");
        this.Latitude = json.TryGetDouble("latitude");
        this.Longitude = json.TryGetDouble("longitude");
    }
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the writer pick or reuse the prefix bound to the 2030.5 namespace, so
        // the element keeps that namespace whatever prefix the caller uses.
        await writer.WriteStartElementAsync(null, "ResidentialSiteConfiguration", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child element, or the writer throws, because
        // attributes can only follow an open start tag.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // This closes the element opened by WriteStartElementAsync above; the start and end calls
        // must stay paired so the nesting of the enclosing document stays valid.
        await writer.WriteEndElementAsync().ConfigureAwait(false); // End of ResidentialSiteConfiguration
    }
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Base elements are written first, then these five in a fixed order; the readers look
        // elements up by name, but a schema that checks element order would reject a different
        // sequence.
        await writer.SafeWriteDoubleToElementAsync("annualAverageAtmosphericPressure", null, null, this.AnnualAverageAtmosphericPressure).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("annualAverageTemperature", null, null, this.AnnualAverageTemperature).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("elevation", null, null, this.Elevation).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("latitude", null, null, this.Latitude).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("longitude", null, null, this.Longitude).ConfigureAwait(false);
    }
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // Base properties come first, so the site fields follow them inside the one JSON object
        // that the base writer leaves open.
        writer.SafeWriteDouble("annualAverageAtmosphericPressure", this.AnnualAverageAtmosphericPressure);
        writer.SafeWriteDouble("annualAverageTemperature", this.AnnualAverageTemperature);
        writer.SafeWriteDouble("elevation", this.Elevation);
        writer.SafeWriteDouble("latitude", this.Latitude);
        writer.SafeWriteDouble("longitude", this.Longitude);
    }

    /// <summary>
    /// Gets or sets the annualAverageAtmosphericPressure. This value may be <see langword="null"/> or empty
    /// if the AnnualAverageAtmosphericPressure does not have a value.
    /// </summary>
    /// <remarks>
    /// <para>
    /// An annual average based on WMO station readings adjusted to standard atmosphere for this site
    /// </para>
    /// <para>
    /// Takes XML element: <c>&lt;annualAverageAtmosphericPressure&gt;</c>.
    /// Takes JSON property: <c>"annualAverageAtmosphericPressure"</c>.
    /// </para>
    /// </remarks>
    [JsonPropertyName("annualAverageAtmosphericPressure")]
    [XmlElement("annualAverageAtmosphericPressure")]
    public double? AnnualAverageAtmosphericPressure { get; init; }

    /// <summary>
    /// Gets or sets the annualAverageTemperature. This value may be <see langword="null"/> or empty
    /// if the AnnualAverageTemperature does not have a value.
    /// </summary>
    /// <remarks>
    /// <para>
    /// An annual temperature based on WMO station readings for this site
    /// </para>
    /// <para>
    /// Takes XML element: <c>&lt;annualAverageTemperature&gt;</c>.
    /// Takes JSON property: <c>"annualAverageTemperature"</c>.
    /// </para>
    /// </remarks>
    [JsonPropertyName("annualAverageTemperature")]
    [XmlElement("annualAverageTemperature")]
    public double? AnnualAverageTemperature { get; init; }

    /// <summary>
    /// Gets or sets the elevation. This value may be <see langword="null"/> or empty
    /// if the Elevation does not have a value.
    /// </summary>
    /// <remarks>
    /// <para>
    /// An elevation that is based on a terrain map for the site
    /// </para>
    /// <para>
    /// Takes XML element: <c>&lt;elevation&gt;</c>.
    /// Takes JSON property: <c>"elevation"</c>.
    /// </para>
    /// </remarks>
    [JsonPropertyName("elevation")]
    [XmlElement("elevation")]
    public double? Elevation { get; init; }

    /// <summary>
    /// Gets or sets the latitude. This value may be <see langword="null"/> or empty
    /// if the Latitude does not have a value.
    /// </summary>
    /// <remarks>
    /// <para>
    /// A 2030.5 degree of latitude
    /// </para>
    /// <para>
    /// Takes XML element: <c>&lt;latitude&gt;</c>.
    /// Takes JSON property: <c>"latitude"</c>.
    /// </para>
    /// </remarks>
    [JsonPropertyName("latitude")]
    [XmlElement("latitude")]
    public double? Latitude { get; init; }

    /// <summary>
    /// Gets or sets the longitude. This value may be <see langword="null"/> or empty
    /// if the Longitude does not have a value.
    /// </summary>
    /// <remarks>
    /// <para>
    /// A 2030.5 degree of longitude
    /// </para>
    /// <para>
    /// Takes XML element: <c>&lt;longitude&gt;</c>.
    /// Takes JSON property: <c>"longitude"</c>.
    /// </para>
    /// </remarks>
    [JsonPropertyName("longitude")]
    [XmlElement("longitude")]
    public double? Longitude { get; init; }

    /// <summary>
    /// Gets or sets <see cref="ConfigurableComponentType.Site"/>.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Takes XML element: <c>&lt;type&gt;</c>.
    /// Takes JSON property: <c>"type"</c>.
    /// </para>
    /// </remarks>
    [JsonPropertyName("type")]
    [XmlElement("type")]
    public override ConfigurableComponentType Type
    {
        // The type is fixed for this record and cannot be set, so any type value read from XML or
        // JSON has no effect on an instance.
        get { return ConfigurableComponentType.Site; }
    }

    /// <inheritdoc/>
    public override string ToString()
    {
        // The output has the form "ResidentialSiteConfiguration { ...members... }", matching the
        // layout the compiler produces for records.
        StringBuilder builder = new StringBuilder();
        builder.Append(nameof(ResidentialSiteConfiguration));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }
    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The base members come first; the separator is added only when the base printed
        // something, so the output never starts with a stray comma.
        if (base.PrintMembers((StringBuilder)builder))
        {
            builder.Append(", ");
        }
        builder.Append("AnnualAverageAtmosphericPressure = ");
        // Boxing to object makes a null value append nothing, so a missing pressure prints as
        // "AnnualAverageAtmosphericPressure = " with no value.
        builder.Append(this.AnnualAverageAtmosphericPressure);
        builder.Append(", AnnualAverageTemperature = ");
        builder.Append(this.AnnualAverageTemperature);
        builder.Append(", Elevation = ");
        builder.Append(this.Elevation);
        builder.Append(", Latitude = ");
        builder.Append(this.Latitude);
        builder.Append(", Longitude = ");
        builder.Append(this.Longitude);
        // This always returns true, because this record always prints its five members, and
        // ToString then adds the space before the closing brace.
        return true;
    }
    /// <inheritdoc/>
    public override int GetHashCode() => ((((base.GetHashCode() * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(this.AnnualAverageAtmosphericPressure)) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(this.AnnualAverageTemperature)) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(this.Elevation)) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(this.Latitude)) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(this.Longitude);
    /// <inheritdoc/>
    public bool Equals(ResidentialSiteConfiguration? other) => ((object)this == (object?)other || (base.Equals((ComponentConfiguration?)other) && EqualityComparer<double?>.Default.Equals(this.AnnualAverageAtmosphericPressure, other!.AnnualAverageAtmosphericPressure) && EqualityComparer<double?>.Default.Equals(this.AnnualAverageTemperature, other.AnnualAverageTemperature) && EqualityComparer<double?>.Default.Equals(this.Elevation, other.Elevation) && EqualityComparer<double?>.Default.Equals(this.Latitude, other.Latitude) && EqualityComparer<double?>.Default.Equals(this.Longitude, other.Longitude)));
    /// <inheritdoc/>
    private ResidentialSiteConfiguration(ResidentialSiteConfiguration original) : base((ComponentConfiguration)original)
    {
        // The copy constructor serves the record's with expression, so every field added to this
        // record has to be copied here too, or it drops to null in the copies.
        this.AnnualAverageAtmosphericPressure = original.AnnualAverageAtmosphericPressure;
        this.AnnualAverageTemperature = original.AnnualAverageTemperature;
        this.Elevation = original.Elevation;
        this.Latitude = original.Latitude;
        this.Longitude = original.Longitude;
    }
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof(ResidentialSiteConfiguration);
    /// <summary>
    /// The default constructor.
    /// </summary>
    public ResidentialSiteConfiguration(Guid id, bool isInstalled, double? annualAverageAtmosphericPressure = null, double? annualAverageTemperature = null, double? elevation = null, bool? isRemoved = null, bool? isSynced = null, double? latitude = null, double? longitude = null) : base(id, isInstalled, isRemoved, isSynced)
    {
        // All five values default to null, so a site can be built knowing only its id and whether
        // it is installed.
        this.AnnualAverageAtmosphericPressure = annualAverageAtmosphericPressure;
        this.AnnualAverageTemperature = annualAverageTemperature;
        this.Elevation = elevation;
        this.Latitude = latitude;
        this.Longitude = longitude;
    }
}
#endregion

#region Serializers

#region JsonSerializer
/// <summary>
/// JSON serializer and deserialization extensions for the ResidentialSiteConfiguration class.
/// </summary>
public static class ResidentialSiteConfigurationJsonSerializer
{
    /// <summary>
    /// Gets an object from a JSON element.
    /// </summary>
    /// <param name="element">A JSON element.</param>
    /// <returns>A Torrinix.Actors.Sites.Residential.ResidentialSiteConfiguration.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResidentialSiteConfiguration GetResidentialSiteConfiguration(this JsonElement element) => new ResidentialSiteConfiguration(element);
    /// <summary>
    /// Gets an object from a JSON element.
    /// </summary>
    /// <param name="element">A JSON element.</param>
    /// <param name="propertyName">The property name of the JSON element to be deserialized.</param>
    /// <returns>A Torrinix.Actors.Sites.Residential.ResidentialSiteConfiguration.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResidentialSiteConfiguration GetResidentialSiteConfiguration(this JsonElement element, string propertyName) => element.GetObject<ResidentialSiteConfiguration>(propertyName, GetResidentialSiteConfiguration);
    /// <summary>
    /// Gets an object from a JSON element.
    /// </summary>
    /// <param name="element">A JSON element.</param>
    /// <param name="propertyName">The property name of the JSON element to be deserialized.</param>
    /// <returns>A Torrinix.Actors.Sites.Residential.ResidentialSiteConfiguration  if found, null otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResidentialSiteConfiguration TryGetResidentialSiteConfiguration(this JsonElement element, string propertyName) => element.TryGetObject<ResidentialSiteConfiguration>(propertyName, GetResidentialSiteConfiguration);
    /// <summary>
    /// Gets an array of objects from a JSON element.
    /// </summary>
    /// <param name="element">A JSON element.</param>
    /// <returns>An array of Torrinix.Actors.Sites.Residential.ResidentialSiteConfiguration.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResidentialSiteConfiguration> GetResidentialSiteConfigurationArray(this JsonElement element) => element.GetObjectArray(GetResidentialSiteConfiguration);
    /// <summary>
    /// Gets an array of objects from a JSON element.
    /// </summary>
    /// <param name="element">A JSON element.</param>
    /// <param name="propertyName">The property name of the JSON element to be deserialized.</param>
    /// <returns>An array of Torrinix.Actors.Sites.Residential.ResidentialSiteConfiguration.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResidentialSiteConfiguration> GetResidentialSiteConfigurationArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetResidentialSiteConfiguration);
    /// <summary>
    /// Gets an array of objects from a JSON element.
    /// </summary>
    /// <param name="element">A JSON element.</param>
    /// <param name="propertyName">The property name of the JSON element to be deserialized.</param>
    /// <returns>An array of Torrinix.Actors.Sites.Residential.ResidentialSiteConfiguration if found, null otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResidentialSiteConfiguration> TryGetResidentialSiteConfigurationArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetResidentialSiteConfiguration);
}
#endregion

#region XmlSerializer
/// <summary>
/// XML serialization and deserialization extensions for the
/// ResidentialSiteConfiguration class.
/// </summary>
public static class ResidentialSiteConfigurationXmlSerializer
{
    /// <summary>
    /// Creates an object from an XML Element.
    /// </summary>
    /// <param name="xmlElement">An XML element.</param>
    /// <param name="defaultPrefix">(optional) A default namespace prefix. If not specified, "ns" will be used</param>
    /// <param name="nsmgr">(Optional) The XML namespace manager. If not
    /// specified an attempt will be made to infer this from the XmlElement itself</param>
    /// <returns>A Torrinix.Actors.Sites.Residential.ResidentialSiteConfiguration.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResidentialSiteConfiguration GetResidentialSiteConfigurationFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new ResidentialSiteConfiguration(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    /// <summary>
    /// Gets an object from an XMLElement.
    /// </summary>
    /// <param name="xmlElement">An XML element.</param>
    /// <param name="propertyName">The property name of the XML element to be deserialized.</param>
    /// <param name="defaultPrefix">(optional) A default namespace prefix. If not specified, "ns" will be used</param>
    /// <param name="nsmgr">(Optional) The XML namespace manager. If not
    /// specified an attempt will be made to infer this from the XmlElement itself</param>
    /// <returns>A Torrinix.Actors.Sites.Residential.ResidentialSiteConfiguration.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResidentialSiteConfiguration GetResidentialSiteConfigurationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResidentialSiteConfigurationFromElement);
    /// <summary>
    /// Gets an object from an XMLElement.
    /// </summary>
    /// <param name="xmlElement">An XML element.</param>
    /// <param name="propertyName">The property name of the XML element to be deserialized.</param>
    /// <param name="defaultPrefix">(optional) A default namespace prefix. If not specified, "ns" will be used</param>
    /// <param name="nsmgr">(Optional) The XML namespace manager. If not
    /// specified an attempt will be made to infer this from the XmlElement itself</param>
    /// <returns>A Torrinix.Actors.Sites.Residential.ResidentialSiteConfiguration if found, null otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResidentialSiteConfiguration? TryGetResidentialSiteConfigurationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResidentialSiteConfigurationFromElement);
    /// <summary>
    /// Gets an array of objects from an XMLElement.
    /// </summary>
    /// <param name="xmlElement">An XML element.</param>
    /// <param name="propertyName">The property name of the XML element to be deserialized.</param>
    /// <param name="defaultPrefix">(optional) A default namespace prefix. If not specified, "ns" will be used</param>
    /// <param name="nsmgr">(Optional) The XML namespace manager. If not
    /// specified an attempt will be made to infer this from the XmlElement itself</param>
    /// <returns>An array of Torrinix.Actors.Sites.Residential.ResidentialSiteConfiguration.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResidentialSiteConfiguration> GetResidentialSiteConfigurationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResidentialSiteConfigurationFromElement);
    /// <summary>
    /// Gets an array of objects from an XMLElement.
    /// </summary>
    /// <param name="xmlElement">An XML element.</param>
    /// <param name="propertyName">The property name of the XML element to be deserialized.</param>
    /// <param name="defaultPrefix">(optional) A default namespace prefix. If not specified, "ns" will be used</param>
    /// <param name="nsmgr">(Optional) The XML namespace manager. If not
    /// specified an attempt will be made to infer this from the XmlElement itself</param>
    /// <returns>An array of Torrinix.Actors.Sites.Residential.ResidentialSiteConfiguration if found, null otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResidentialSiteConfiguration>? TryGetResidentialSiteConfigurationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResidentialSiteConfigurationFromElement);
}
#endregion
#endregion
