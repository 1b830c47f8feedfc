/*
 * Immutable record for one tariff day, holding a list of tariff periods (Hours) and a list of
 * tariff rates (Tariff). Values come in through the public constructor or through the internal
 * JSON and XML constructors used by the serializer extension classes. They go out through ToJson
 * and ToXmlAsync. Equality, hashing and ToString are written by hand, so that records with the
 * same list contents compare equal.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;

using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Common.Services.Catalog.Models;

[XmlType(TypeName = "TariffDayElement", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record TariffDayElement : ITariffDayElement, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    public TariffDayElement(IEnumerable<ITariffPeriod> hours, IEnumerable<ITariffRate> tariff)
    {
        // ToImmutableArray copies the incoming sequences, so later changes to the caller's
        // collections do not reach this record.
        Hours = hours.ToImmutableArray();
        Tariff = tariff.ToImmutableArray();
    }

    /// <summary>
    /// URI: Hours
    /// Type: array of ITariffPeriod
    /// </summary>
    [JsonPropertyName("hours")]
    [XmlElement("hours")]
    public IReadOnlyList<ITariffPeriod> Hours { get; init; }

    /// <summary>
    /// URI: Tariff
    /// Type: array of ITariffRate
    /// </summary>
    [JsonPropertyName("tariff")]
    [XmlElement("tariff")]
    public IReadOnlyList<ITariffRate> Tariff { get; init; }

    internal TariffDayElement(JsonElement json)
    {
        Hours = json.GetTariffPeriodArray("hours");
        Tariff = json.GetTariffRateArray("tariff");
    }

    internal TariffDayElement(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Hours = xmlElement.GetTariffPeriodArrayFromElement("hours", string.Empty, nsmgr);
        Tariff = xmlElement.GetTariffRateArrayFromElement("tariff", string.Empty, nsmgr);
    }

    /// <summary>
    /// No start or end object is written here, so the caller must already have opened the JSON
    /// object that these two properties belong to.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteObjectArray("hours", Hours);
        writer.WriteObjectArray("tariff", Tariff);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, "TariffDayElement", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes come before child elements because XmlWriter rejects attributes once element
        // content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteObjectArrayToElementAsync("hours", default, default, Hours).ConfigureAwait(false);
        await writer.WriteObjectArrayToElementAsync("tariff", default, default, Tariff).ConfigureAwait(false);
    }

    public bool Equals(TariffDayElement? other)
    {
        // Compares list contents item by item rather than list references; the record's
        // Equals(object) and its == operator route here.
        return other is not null && Hours.AreSequenceEqual(other.Hours) && Tariff.AreSequenceEqual(other.Tariff);
    }

    public override int GetHashCode()
    {
        // Summing means the order of the two hashes does not matter: hashes 10 and 5 give 15
        // either way. Equal records still hash alike.
        return Hours.GetSequentalHashCode() + Tariff.GetSequentalHashCode();
    }

    /// <inheritdoc/>
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append(nameof(TariffDayElement));
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(System.Text.StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted, guarding
        // deeply nested printing.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Hours = ");
        builder.Append(this.Hours);
        builder.Append(", Tariff = ");
        builder.Append(this.Tariff);
        return true;
    }

    /// <summary>
    /// with expressions copy through this constructor; it assigns the same list references, so the
    /// copy shares them.
    /// </summary>
    private TariffDayElement(TariffDayElement original)
    {
        this.Hours = original.Hours;
        this.Tariff = original.Tariff;
    }
}
