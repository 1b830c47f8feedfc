/*
 * An immutable record of catalog parameters for one solar panel model, built either from
 * positional arguments, from a JsonElement or from an XmlElement, and written back out as JSON
 * properties or as XML child elements. Each value uses one camel-cased key, such as "aC", "iMpRef"
 * or "width", in the JSON and XML attributes, in both reading constructors and in both writers, so
 * a value written by ToJson or WriteXmlElementsAsync can be read back by the matching constructor.
 * ToXmlAsync writes the enclosing element in the namespace named by XmlType, and ToJson writes
 * only the properties, leaving the caller to open and close the JSON object.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Torrinix.Graph;
using Torrinix.Text.Json;
// ReSharper disable ConvertToPrimaryConstructor
namespace Torrinix.Common.Services.Catalog.Models;

/// <summary>A record to represent a solar panel model.</summary>
[XmlType("SolarPanelModel", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SolarPanelModel : ISolarPanelModel, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Assigns every argument unchanged, with no range, sign or null checks, so the string
    /// properties can hold null even though they are declared non-nullable. Most parameters are
    /// doubles in a long positional list, so two swapped arguments still compile; a new property
    /// must be added to this list, to both reading constructors and to both writers.
    /// </summary>
    public SolarPanelModel(double aC, double adjust, double alphaSc, double aRef, double betaOc, int bifacial, string bIPV, string brandName, string date, double gammaR, int id, double iLRef, double iMpRef, double iORef, double iScRef, double length, string modelName, int nS, double pTC, double rS, double rShRef, double sTC, string technology, double tNOCT, string version, double vMpRef, double vOcRef, double width)
    {
        // AC
        AC = aC;
        // Adjust
        Adjust = adjust;
        // AlphaSc
        AlphaSc = alphaSc;
        // ARef
        ARef = aRef;
        // BetaOc
        BetaOc = betaOc;
        // Bifacial
        Bifacial = bifacial;
        // BIPV
        BIPV = bIPV;
        // BrandName
        BrandName = brandName;
        // Date
        Date = date;
        // GammaR
        GammaR = gammaR;
        // Id
        Id = id;
        // ILRef
        ILRef = iLRef;
        // IMpRef
        IMpRef = iMpRef;
        // IORef
        IORef = iORef;
        // IScRef
        IScRef = iScRef;
        // Length
        Length = length;
        // ModelName
        ModelName = modelName;
        // NS
        NS = nS;
        // PTC
        PTC = pTC;
        // RS
        RS = rS;
        // RShRef
        RShRef = rShRef;
        // STC
        STC = sTC;
        // Technology
        Technology = technology;
        // TNOCT
        TNOCT = tNOCT;
        // Version
        Version = version;
        // VMpRef
        VMpRef = vMpRef;
        // VOcRef
        VOcRef = vOcRef;
        // Width
        Width = width;
    }

    /// <summary>Initializes the object from the json element</summary>
    internal SolarPanelModel(JsonElement json)
    {
        // Reads each value by the same key that ToJson writes and JsonPropertyName declares, so
        // renaming a key in one place without the others breaks round-tripping. What happens on a
        // missing key or wrong JSON type depends on these extension helpers, not on this
        // constructor.
        AC = json.GetDouble("aC");
        Adjust = json.GetDouble("adjust");
        AlphaSc = json.GetDouble("alphaSc");
        ARef = json.GetDouble("aRef");
        BetaOc = json.GetDouble("betaOc");
        // Bifacial is read as a 32-bit integer, not a boolean, so JSON must carry a number such as
        // 0 or 1 here.
        Bifacial = json.GetInt32("bifacial");
        BIPV = json.GetString("bIPV");
        BrandName = json.GetString("brandName");
        Date = json.GetString("date");
        GammaR = json.GetDouble("gammaR");
        // Id is an integer key separate from ModelName, so two records with the same model name
        // can still differ by Id.
        Id = json.GetInt32("id");
        ILRef = json.GetDouble("iLRef");
        IMpRef = json.GetDouble("iMpRef");
        IORef = json.GetDouble("iORef");
        IScRef = json.GetDouble("iScRef");
        Length = json.GetDouble("length");
        ModelName = json.GetString("modelName");
        // NS is read as an integer, unlike the neighbouring electrical values, which are doubles.
        NS = json.GetInt32("nS");
        PTC = json.GetDouble("pTC");
        RS = json.GetDouble("rS");
        RShRef = json.GetDouble("rShRef");
        STC = json.GetDouble("sTC");
        Technology = json.GetString("technology");
        TNOCT = json.GetDouble("tNOCT");
        Version = json.GetString("version");
        VMpRef = json.GetDouble("vMpRef");
        VOcRef = json.GetDouble("vOcRef");
        Width = json.GetDouble("width");
    }

    /// <summary>
    /// Looks up each value as a child element of xmlElement, passing defaultPrefix and nsmgr to
    /// every lookup so the helpers can resolve the child names against the document's namespaces.
    /// The local names match the XmlElement attributes and the names written by
    /// WriteXmlElementsAsync.
    /// </summary>
    internal SolarPanelModel(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        AC = xmlElement.GetDoubleFromElement("aC", defaultPrefix, nsmgr);
        Adjust = xmlElement.GetDoubleFromElement("adjust", defaultPrefix, nsmgr);
        AlphaSc = xmlElement.GetDoubleFromElement("alphaSc", defaultPrefix, nsmgr);
        ARef = xmlElement.GetDoubleFromElement("aRef", defaultPrefix, nsmgr);
        BetaOc = xmlElement.GetDoubleFromElement("betaOc", defaultPrefix, nsmgr);
        // Like the JSON constructor, Bifacial and later Id and NS are parsed as Int32 rather than
        // as double.
        Bifacial = xmlElement.GetInt32FromElement("bifacial", defaultPrefix, nsmgr);
        BIPV = xmlElement.GetStringFromElement("bIPV", defaultPrefix, nsmgr);
        BrandName = xmlElement.GetStringFromElement("brandName", defaultPrefix, nsmgr);
        // Date stays the element's text as a string; nothing here parses or checks it as a
        // calendar date.
        Date = xmlElement.GetStringFromElement("date", defaultPrefix, nsmgr);
        GammaR = xmlElement.GetDoubleFromElement("gammaR", defaultPrefix, nsmgr);
        Id = xmlElement.GetInt32FromElement("id", defaultPrefix, nsmgr);
        ILRef = xmlElement.GetDoubleFromElement("iLRef", defaultPrefix, nsmgr);
        IMpRef = xmlElement.GetDoubleFromElement("iMpRef", defaultPrefix, nsmgr);
        IORef = xmlElement.GetDoubleFromElement("iORef", defaultPrefix, nsmgr);
        IScRef = xmlElement.GetDoubleFromElement("iScRef", defaultPrefix, nsmgr);
        Length = xmlElement.GetDoubleFromElement("length", defaultPrefix, nsmgr);
        ModelName = xmlElement.GetStringFromElement("modelName", defaultPrefix, nsmgr);
        NS = xmlElement.GetInt32FromElement("nS", defaultPrefix, nsmgr);
        PTC = xmlElement.GetDoubleFromElement("pTC", defaultPrefix, nsmgr);
        RS = xmlElement.GetDoubleFromElement("rS", defaultPrefix, nsmgr);
        RShRef = xmlElement.GetDoubleFromElement("rShRef", defaultPrefix, nsmgr);
        STC = xmlElement.GetDoubleFromElement("sTC", defaultPrefix, nsmgr);
        Technology = xmlElement.GetStringFromElement("technology", defaultPrefix, nsmgr);
        TNOCT = xmlElement.GetDoubleFromElement("tNOCT", defaultPrefix, nsmgr);
        Version = xmlElement.GetStringFromElement("version", defaultPrefix, nsmgr);
        VMpRef = xmlElement.GetDoubleFromElement("vMpRef", defaultPrefix, nsmgr);
        VOcRef = xmlElement.GetDoubleFromElement("vOcRef", defaultPrefix, nsmgr);
        Width = xmlElement.GetDoubleFromElement("width", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only name/value pairs, so the caller must call WriteStartObject before and
    /// WriteEndObject after. Without them the writer is not inside an object and the output is not
    /// a valid JSON object. The order of properties follows the constructor's parameter order.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        // AC
        writer.WriteDouble("aC", AC);
        // Adjust
        writer.WriteDouble("adjust", Adjust);
        // AlphaSc
        writer.WriteDouble("alphaSc", AlphaSc);
        // ARef
        writer.WriteDouble("aRef", ARef);
        // BetaOc
        writer.WriteDouble("betaOc", BetaOc);
        // Bifacial
        writer.WriteInt32("bifacial", Bifacial);
        // BIPV
        writer.WriteString("bIPV", BIPV);
        // BrandName
        writer.WriteString("brandName", BrandName);
        // Date
        writer.WriteString("date", Date);
        // GammaR
        writer.WriteDouble("gammaR", GammaR);
        // Id
        writer.WriteInt32("id", Id);
        // ILRef
        writer.WriteDouble("iLRef", ILRef);
        // IMpRef
        writer.WriteDouble("iMpRef", IMpRef);
        // IORef
        writer.WriteDouble("iORef", IORef);
        // IScRef
        writer.WriteDouble("iScRef", IScRef);
        // Length
        writer.WriteDouble("length", Length);
        // ModelName
        writer.WriteString("modelName", ModelName);
        // NS
        writer.WriteInt32("nS", NS);
        // PTC
        writer.WriteDouble("pTC", PTC);
        // RS
        writer.WriteDouble("rS", RS);
        // RShRef
        writer.WriteDouble("rShRef", RShRef);
        // STC
        writer.WriteDouble("sTC", STC);
        // Technology
        writer.WriteString("technology", Technology);
        // TNOCT
        writer.WriteDouble("tNOCT", TNOCT);
        // Version
        writer.WriteString("version", Version);
        // VMpRef
        writer.WriteDouble("vMpRef", VMpRef);
        // VOcRef
        writer.WriteDouble("vOcRef", VOcRef);
        // Width
        writer.WriteDouble("width", Width);
    }

    /// <summary>
    /// Produces one complete SolarPanelModel element. The steps must run in this order because
    /// XmlWriter accepts attributes only after a start tag and before any child content.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets XmlWriter reuse a prefix already bound to this namespace or declare
        // it as the default namespace. The local name and namespace match the XmlType attribute on
        // the record.
        await writer.WriteStartElementAsync(null, "SolarPanelModel", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes come before elements; writing a child element first would close the start tag
        // and leave no place for attributes.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element opened above, so each call leaves the writer at the same depth it
        // started at.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Returns an already completed task without allocating. Callers such as ToXmlAsync run it
    /// between the start tag and the children, so any attribute added here is written in a valid
    /// position.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Writes the 28 children in the same order the XML constructor reads them, with null prefix
    /// and namespace arguments. It writes no enclosing element, so on its own it must run inside an
    /// element the caller has opened.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteDoubleToElementAsync("aC", null, null, AC).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("adjust", null, null, Adjust).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("alphaSc", null, null, AlphaSc).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("aRef", null, null, ARef).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("betaOc", null, null, BetaOc).ConfigureAwait(false);
        // Bifacial, Id and NS use the Int32 writer, matching the Int32 reads in both constructors.
        await writer.WriteInt32ToElementAsync("bifacial", null, null, Bifacial).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("bIPV", null, null, BIPV).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("brandName", null, null, BrandName).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("date", null, null, Date).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("gammaR", null, null, GammaR).ConfigureAwait(false);
        await writer.WriteInt32ToElementAsync("id", null, null, Id).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("iLRef", null, null, ILRef).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("iMpRef", null, null, IMpRef).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("iORef", null, null, IORef).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("iScRef", null, null, IScRef).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("length", null, null, Length).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("modelName", null, null, ModelName).ConfigureAwait(false);
        await writer.WriteInt32ToElementAsync("nS", null, null, NS).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("pTC", null, null, PTC).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("rS", null, null, RS).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("rShRef", null, null, RShRef).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("sTC", null, null, STC).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("technology", null, null, Technology).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("tNOCT", null, null, TNOCT).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("version", null, null, Version).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("vMpRef", null, null, VMpRef).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("vOcRef", null, null, VOcRef).ConfigureAwait(false);
        await writer.WriteDoubleToElementAsync("width", null, null, Width).ConfigureAwait(false);
    }

    /// <summary>
    /// Every property is init-only and is set by each of the three constructors; its JSON and XML
    /// names must stay equal to the keys used in the readers and writers.
    /// </summary>
    [JsonPropertyName("aC")]
    [XmlElement("aC")]
    public double AC { get; init; }

    /// <summary>The percent adjust for PV module efficiency.</summary>
    [JsonPropertyName("adjust")]
    [XmlElement("adjust")]
    public double Adjust { get; init; }

    /// <summary>
    /// Stored under "alphaSc" as a double, with no unit conversion in this record.
    /// </summary>
    [JsonPropertyName("alphaSc")]
    [XmlElement("alphaSc")]
    public double AlphaSc { get; init; }

    /// <summary>
    /// Stored under "aRef" as a double, with no unit conversion in this record.
    /// </summary>
    [JsonPropertyName("aRef")]
    [XmlElement("aRef")]
    public double ARef { get; init; }

    /// <summary>The open circuit voltage temperature coefficient of the solar panel model.</summary>
    [JsonPropertyName("betaOc")]
    [XmlElement("betaOc")]
    public double BetaOc { get; init; }

    /// <summary>
    /// An integer in both formats, read by GetInt32 and GetInt32FromElement, not a boolean.
    /// </summary>
    [JsonPropertyName("bifacial")]
    [XmlElement("bifacial")]
    public int Bifacial { get; init; }

    /// <summary>
    /// Kept as free text under "bIPV"; no set of allowed values is enforced.
    /// </summary>
    [JsonPropertyName("bIPV")]
    [XmlElement("bIPV")]
    public string BIPV { get; init; }

    /// <summary>
    /// Any string, including empty, is accepted and written back unchanged.
    /// </summary>
    [JsonPropertyName("brandName")]
    [XmlElement("brandName")]
    public string BrandName { get; init; }

    /// <summary>
    /// A string rather than a date type, so its format is whatever the source supplied.
    /// </summary>
    [JsonPropertyName("date")]
    [XmlElement("date")]
    public string Date { get; init; }

    /// <summary>The gamma power temperature coefficient for the solar panel model.</summary>
    [JsonPropertyName("gammaR")]
    [XmlElement("gammaR")]
    public double GammaR { get; init; }

    /// <summary>The DB identifier (rather than model name) for the solar panel model.</summary>
    [JsonPropertyName("id")]
    [XmlElement("id")]
    public int Id { get; init; }

    /// <summary>
    /// Stored under "iLRef" as a double, with no unit conversion in this record.
    /// </summary>
    [JsonPropertyName("iLRef")]
    [XmlElement("iLRef")]
    public double ILRef { get; init; }

    /// <summary>The current at the max_power reference operating conditions.</summary>
    [JsonPropertyName("iMpRef")]
    [XmlElement("iMpRef")]
    public double IMpRef { get; init; }

    /// <summary>The reverse saturation current of the solar panel model at the reference operating conditions.</summary>
    [JsonPropertyName("iORef")]
    [XmlElement("iORef")]
    public double IORef { get; init; }

    /// <summary>The PV module short circuit current at reference operating conditions.</summary>
    [JsonPropertyName("iScRef")]
    [XmlElement("iScRef")]
    public double IScRef { get; init; }

    /// <summary>The length of the solar panel.</summary>
    [JsonPropertyName("length")]
    [XmlElement("length")]
    public double Length { get; init; }

    /// <summary>
    /// Free text; uniqueness is not enforced, and Id is the separate integer key.
    /// </summary>
    [JsonPropertyName("modelName")]
    [XmlElement("modelName")]
    public string ModelName { get; init; }

    /// <summary>The number of cells in series for the solar panel model.</summary>
    [JsonPropertyName("nS")]
    [XmlElement("nS")]
    public int NS { get; init; }

    /// <summary>
    /// Stored under "pTC" as a double, with no unit conversion in this record.
    /// </summary>
    [JsonPropertyName("pTC")]
    [XmlElement("pTC")]
    public double PTC { get; init; }

    /// <summary>The series resistance of the solar panel model.</summary>
    [JsonPropertyName("rS")]
    [XmlElement("rS")]
    public double RS { get; init; }

    /// <summary>The shunt resistance at the reference operating conditions.</summary>
    [JsonPropertyName("rShRef")]
    [XmlElement("rShRef")]
    public double RShRef { get; init; }

    /// <summary>
    /// Stored under "sTC" as a double, with no unit conversion in this record.
    /// </summary>
    [JsonPropertyName("sTC")]
    [XmlElement("sTC")]
    public double STC { get; init; }

    /// <summary>
    /// Free text under "technology", copied as given with no fixed set of values.
    /// </summary>
    [JsonPropertyName("technology")]
    [XmlElement("technology")]
    public string Technology { get; init; }

    /// <summary>
    /// Stored under "tNOCT" as a double, with no unit conversion in this record.
    /// </summary>
    [JsonPropertyName("tNOCT")]
    [XmlElement("tNOCT")]
    public double TNOCT { get; init; }

    /// <summary>
    /// A string, so values are compared as text, not as numbers.
    /// </summary>
    [JsonPropertyName("version")]
    [XmlElement("version")]
    public string Version { get; init; }

    /// <summary>
    /// Stored under "vMpRef" as a double, with no unit conversion in this record.
    /// </summary>
    [JsonPropertyName("vMpRef")]
    [XmlElement("vMpRef")]
    public double VMpRef { get; init; }

    /// <summary>The open circuit voltage of the solar panel model at reference operating conditions.</summary>
    [JsonPropertyName("vOcRef")]
    [XmlElement("vOcRef")]
    public double VOcRef { get; init; }

    /// <summary>The width of the solar panel.</summary>
    [JsonPropertyName("width")]
    [XmlElement("width")]
    public double Width { get; init; }
}
