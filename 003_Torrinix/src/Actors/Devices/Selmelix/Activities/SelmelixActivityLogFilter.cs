/*
 * Holds optional criteria for querying activity log entries, and derives a partition key from
 * CreatedOn and a row key from the category.
 */
namespace Torrinix.Actors.Devices.Selmelix.Activities;

public class SelmelixActivityLogFilter : IFilterBase
{
    public SelmelixActivityLogFilter() { }


    /// <summary>
    /// Sets only the two key fields. A call with exactly these two arguments picks this overload
    /// over the all-optional one, which would set the same values anyway.
    /// </summary>
    public SelmelixActivityLogFilter(string createdOn, SelmelixActivityLogCategory selmelixActivityLogCategory)
    {
        CreatedOn = createdOn;
        SelmelixActivityLogCategory = selmelixActivityLogCategory;

    }
    /// <summary>
    /// PageSize defaults to 50 when omitted, but an explicit null stays null.
    /// </summary>
    public SelmelixActivityLogFilter(string? createdOn = null, SelmelixActivityLogCategory? selmelixActivityLogCategory = null, string? title = null,
        DateTimeOffset? fromDate = null, DateTimeOffset? toDate = null, string? createdBy = null, int? pageSize = 50, string? continuationToken = null)
    {
        CreatedOn = createdOn;
        SelmelixActivityLogCategory = selmelixActivityLogCategory;
        Title = title;
        FromDate = fromDate;
        ToDate = toDate;
        CreatedBy = createdBy;
        PageSize = pageSize;
        ContinuationToken = continuationToken;
    }
    public string? CreatedOn { get; set; }
    public SelmelixActivityLogCategory? SelmelixActivityLogCategory { get; set; }
    public string? Title { get; set; }
    public DateTimeOffset? FromDate { get; set; }
    public DateTimeOffset? ToDate { get; set; }
    public string? CreatedBy { get; set; }
    public int? PageSize { get; set; }
    public string? ContinuationToken { get; set; }


    public string? PartitionKey => CreatedOn?.ToString();
    /// <summary>
    /// Null when no category is set; otherwise the category's ToString text.
    /// </summary>
    public string? RowKey => SelmelixActivityLogCategory?.ToString();
}
