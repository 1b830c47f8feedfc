/*
 * A tariff record that adds country, start and end dates, source, structure and creator id to the
 * base tariff, and moves these values to and from JSON and XML. Three constructors cover building
 * directly, reading from a JsonElement and reading from an XmlElement. Each calls its base
 * counterpart first, so inherited members are filled before these six. ToJson and
 * WriteXmlElementsAsync also run the base writer first, so inherited fields are written before the
 * ones declared here. Country and StartDate are read with Get and written with the plain writers,
 * while the four nullable members use the Try readers and the Safe writers.
 */
using Torrinix.Actors.Tariffs;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Common.Services.Catalog.Models;

/// <summary>
/// Complete tariff
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TariffCompleteModel")]
public sealed record TariffCompleteModel : TariffModel, ITariffCompleteModel, IGraphSerializable
{
    /// <summary>
    /// Only country, name, startDate and utility are required. Description, name, uri, uriSource
    /// and utility go to the base, and the other optional parameters default to null.
    /// </summary>
    public TariffCompleteModel(string country, string? description, string name, string startDate, string? uri, string? uriSource, string utility, string? endDate = default, TariffSource? source = default, ITariffStructure? structure = default, string? userCreatorId = default) : base(description, name, uri, uriSource, utility)
    {
        Country = country;
        EndDate = endDate;
        Source = source;
        StartDate = startDate;
        Structure = structure;
        UserCreatorId = userCreatorId;
    }

    /// <summary>
    /// The property names read here match those written by ToJson and set in the JsonPropertyName
    /// attributes, so changing one of them without the others stops stored JSON from being read
    /// back into the same members.
    /// </summary>
    internal TariffCompleteModel(JsonElement json) : base(json)
    {
        Country = json.GetString("country");
        EndDate = json.TryGetString("endDate");
        Source = json.TryGetTariffSource("source");
        StartDate = json.GetString("startDate");
        Structure = json.TryGetTariffStructure("structure");
        UserCreatorId = json.TryGetString("userCreatorId");
    }


    /// <summary>
    /// All child elements, including source and structure, are looked up with defaultPrefix,
    /// so their element names resolve the same way in namespaced XML.
    /// </summary>
    internal TariffCompleteModel(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        Country = xmlElement.GetStringFromElement("country", defaultPrefix, nsmgr);
        EndDate = xmlElement.TryGetStringFromElement("endDate", defaultPrefix, nsmgr);
        Source = xmlElement.TryGetTariffSourceFromElement("source", defaultPrefix, nsmgr);
        StartDate = xmlElement.GetStringFromElement("startDate", defaultPrefix, nsmgr);
        Structure = xmlElement.TryGetTariffStructureFromElement("structure", defaultPrefix, nsmgr);
        UserCreatorId = xmlElement.TryGetStringFromElement("userCreatorId", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Each property's JSON and XML names are repeated as string literals in the constructors and
    /// the writers, so a rename has to be made in every one of those places.
    /// </summary>
    [JsonPropertyName("country")]
    [XmlElement("country")]
    public string Country { get; init; }

    [JsonPropertyName("endDate")]
    [XmlElement("endDate")]
    public string? EndDate { get; init; }

    [JsonPropertyName("source")]
    [XmlElement("source")]
    public TariffSource? Source { get; init; }

    [JsonPropertyName("startDate")]
    [XmlElement("startDate")]
    public string StartDate { get; init; }

    [JsonPropertyName("structure")]
    [XmlElement("structure")]
    public ITariffStructure? Structure { get; init; }

    [JsonPropertyName("userCreatorId")]
    [XmlElement("userCreatorId")]
    public string? UserCreatorId { get; init; }


    #region Json

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.WriteString("country", Country);
        writer.SafeWriteString("endDate", EndDate);
        writer.SafeWriteStringEnum("source", Source);
        writer.WriteString("startDate", StartDate);
        writer.SafeWriteObject("structure", Structure);
        writer.SafeWriteString("userCreatorId", UserCreatorId);

    }
    #endregion

    #region Xml
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace match the XmlType attribute on the record. Attributes are
        // written before child elements because XmlWriter does not accept attributes once element
        // content has started.
        await writer.WriteStartElementAsync(null, "TariffCompleteModel", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("country", null, null, Country).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("endDate", null, null, EndDate).ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync("source", null, null, Source).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("startDate", null, null, StartDate).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("structure", null, null, Structure).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("userCreatorId", null, null, UserCreatorId).ConfigureAwait(false);

    }
    #endregion
}
