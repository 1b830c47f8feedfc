using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

#region ControlsSummaryFilter

/// <summary>
/// Represents a filter for querying controls summary.
/// This filter defines criteria such as pagination and date range to refine control summaries.
/// </summary>
[ XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ControlsSummaryFilter") ]
public sealed record ControlsSummaryFilter : IControlsSummaryFilter {
    /// <summary>
    /// Filter for one page of control summaries between FromDate and ToDate. A null
    /// ContinuationToken stands for the first page.
    /// </summary>
    private readonly string continuationToken;
    private readonly DateTimeOffset fromDate;
    private readonly int pageSize;
    private readonly DateTimeOffset toDate;

    /// <summary>
    /// Represents a filter used to query controls summary.
    /// This filter encapsulates pagination information and defines a date range to refine the query.
    /// </summary>
    public ControlsSummaryFilter(
        DateTimeOffset fromDate,
        int pageSize,
        DateTimeOffset toDate,
        string continuationToken = null) {
        // No checks are made here. PageSize can be zero or negative, and FromDate can fall after
        // ToDate; how those cases behave is left to the code that reads the filter.
        ContinuationToken = continuationToken;
        FromDate = fromDate;
        PageSize = pageSize;
        ToDate = toDate;
    }

    /// <summary>
    /// Represents a filter for querying controls summary, read from JSON.
    /// This filter is used to specify pagination parameters and a date range to refine control queries.
    /// </summary>
    internal ControlsSummaryFilter(JsonElement json) {
        // Only the continuation token is optional. The dates and page size use Get rather than
        // TryGet, so input that lacks them is rejected while the record is being built.
        ContinuationToken = json.TryGetString("continuationToken");
        FromDate = json.GetDateTimeOffset("fromDate");
        PageSize = json.GetInt32("pageSize");
        ToDate = json.GetDateTimeOffset("toDate");
    }

    /// <summary>
    /// Represents a filter for querying controls summary, read from XML.
    /// This filter is used to specify pagination parameters and a date range to refine control queries.
    /// </summary>
    internal ControlsSummaryFilter(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) {
        // All four fields are looked up with defaultPrefix, so they must be in the namespace that
        // prefix is bound to in nsmgr.
        ContinuationToken = xmlElement.TryGetStringFromElement("continuationToken", defaultPrefix, nsmgr);
        FromDate = xmlElement.GetDateTimeOffsetFromElement("fromDate", defaultPrefix, nsmgr);
        PageSize = xmlElement.GetInt32FromElement("pageSize", defaultPrefix, nsmgr);
        ToDate = xmlElement.GetDateTimeOffsetFromElement("toDate", defaultPrefix, nsmgr);
    }

    [ JsonPropertyName("continuationToken") ]
    [ XmlElement("continuationToken") ]
    public string ContinuationToken {
        get => continuationToken;
        init => continuationToken = value;
    }

    [ JsonPropertyName("fromDate") ]
    [ XmlElement("fromDate") ]
    public DateTimeOffset FromDate {
        get => fromDate;
        init => fromDate = value;
    }

    [ JsonPropertyName("pageSize") ]
    [ XmlElement("pageSize") ]
    public int PageSize {
        get => pageSize;
        init => pageSize = value;
    }

    [ JsonPropertyName("toDate") ]
    [ XmlElement("toDate") ]
    public DateTimeOffset ToDate {
        get => toDate;
        init => toDate = value;
    }

    /// <summary>
    /// Only the properties are written. The caller must open and close the enclosing JSON object.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer) {
        writer.SafeWriteString("continuationToken", ContinuationToken);
        // These are written unconditionally, while the token goes through SafeWriteString. The
        // fields that must be present when read back are always written.
        writer.WriteDateTimeOffset("fromDate", FromDate);
        writer.WriteInt32("pageSize", PageSize);
        writer.WriteDateTimeOffset("toDate", ToDate);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer) {
        await writer.WriteStartElementAsync(null, "ControlsSummaryFilter", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The filter has no XML attributes. This is kept so that ToXmlAsync has the same shape as the
    /// response types.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => default;

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer) {
        // The element order follows the JSON order: token, fromDate, pageSize, toDate.
        await writer.SafeWriteStringToElementAsync("continuationToken", null, null, ContinuationToken)
            .ConfigureAwait(false);
        await writer.WriteDateTimeOffsetToElementAsync("fromDate", null, null, FromDate).ConfigureAwait(false);
        await writer.WriteInt32ToElementAsync("pageSize", null, null, PageSize).ConfigureAwait(false);
        await writer.WriteDateTimeOffsetToElementAsync("toDate", null, null, ToDate).ConfigureAwait(false);
    }
}

#endregion
