using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.Common.Azure.Storage;

/// <summary>
/// Torrinix Azure table entity helper.
/// </summary>
public class AzureTableEntityHelper
{
    private const string ActivityLogTablePrefix = "activitylog";

    private const string AnalysisTablePrefix = "bi";

    private const string ControlStatusAppInstallTablePrefix = "controlstatusappinstall";

    private const string ControlStatusTablePrefix = "controlstatus";

    private const string DateFormat = "yyyy-MM-dd";

    private const string EventsTablePrefix = "events";

    /// <summary>
    /// Builds the filter by date range.s
    /// </summary>
    /// <param name="columnName">The column</param>
    /// <param name="filterFromDate">The filter from date.</param>
    /// <param name="filterToDate">The filter to date.</param>
    /// <param name="isReverseKey">if set to <c>true</c> [is reverse key].</param>
    /// <param name="isUnixTimeSeconds">if set to <c>true</c> [is unix time seconds].</param>
    /// <param name="filterToInclusive">if set to <c>true</c> the to bound is included (le), otherwise excluded (lt).</param>
    /// <param name="filterFromInclusive">if set to <c>true</c> the from bound is included (ge), otherwise excluded (gt).</param>
    /// <returns></returns>
    public static string BuildFilterByDateRange(string columnName, DateTimeOffset? filterFromDate,
        DateTimeOffset? filterToDate, bool isReverseKey = false, bool isUnixTimeSeconds = true,
        bool filterToInclusive = true, bool filterFromInclusive = true)
    {
        var fromOperator = filterFromInclusive ? "ge" : "gt";
        var toOperator = filterToInclusive ? "le" : "lt";

        // This value is the lower bound used when only an end date is given: one year before now.
        var maxToDate = DateTimeOffset.UtcNow.AddYears(-1);
        // Defaults: with no dates the range is the last 14 days up to now; with only a from date
        // it runs to DateTimeOffset.MaxValue; with only a to date it starts one year before now.
        var toDate = filterToDate ?? (filterFromDate.HasValue ? DateTimeOffset.MaxValue : DateTimeOffset.UtcNow);
        var fromDate = filterFromDate ?? (filterToDate.HasValue ? maxToDate : toDate.AddDays(-14));

        if (isReverseKey)
        {
            // Reverse keys hold MaxValue seconds minus the time, so later times get smaller keys.
            // The bounds therefore swap: toDate gives the lower key and fromDate the upper.
            // MaxValue in unix seconds is 253402300799.
            var fromTime = DateTimeOffset.MaxValue.ToUnixTimeSeconds() - fromDate.ToUnixTimeSeconds();
            var toTime = DateTimeOffset.MaxValue.ToUnixTimeSeconds() - toDate.ToUnixTimeSeconds();

            var lowerOperator = filterToInclusive ? "ge" : "gt";
            var upperOperator = filterFromInclusive ? "le" : "lt";

            return isUnixTimeSeconds
                ? $"{columnName} {lowerOperator} '{toTime}' and {columnName} {upperOperator} '{fromTime}'"
                : $"{columnName} {lowerOperator} '{DateTimeOffset.FromUnixTimeSeconds(toTime).ToString(DateFormat)}' and {columnName} {upperOperator} '{DateTimeOffset.FromUnixTimeSeconds(fromTime).ToString(DateFormat)}'";
        }

        // Bounds are compared as quoted strings, so unix seconds order correctly only while the
        // values have the same number of digits.
        return isUnixTimeSeconds
            ? $"{columnName} {fromOperator} '{fromDate.ToUnixTimeSeconds()}' and {columnName} {toOperator} '{toDate.ToUnixTimeSeconds()}'"
            : $"{columnName} {fromOperator} '{fromDate.ToString(DateFormat)}' and {columnName} {toOperator} '{toDate.ToString(DateFormat)}'";
    }

    /// <summary>
    /// Escape the filter before the query in the table service.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string EscapeFilter(string value) => value.Replace("'", "''");

    /// <summary>
    /// Get table storage name by data type of the connection type.
    /// </summary>
    /// <param name="dataType"></param>
    /// <param name="id"></param>
    /// <returns></returns>
    public static string GetStorageNameByDataType(SelmelixDataType dataType, Guid id)
    {
        // Names are a prefix plus the GUID; hyphens are stripped below, e.g. "events" followed by
        // 32 hex digits. Communication logs take their name from the blob container helper
        // instead.
        var tableName = dataType switch
        {
            SelmelixDataType.Events => EventsTablePrefix + id.ToString(),
            SelmelixDataType.Analytics => AnalysisTablePrefix + id.ToString(),
            SelmelixDataType.ActivityLog => ActivityLogTablePrefix + id.ToString(),
            SelmelixDataType.DiagnosticLog => AzureBlobHelper.GetLogContainerName(id),
            SelmelixDataType.ControlStatuses => ControlStatusTablePrefix + id.ToString(),
            SelmelixDataType.ControlStatusesAppInstall => ControlStatusAppInstallTablePrefix + id.ToString(),
            SelmelixDataType.SubSystemForecastData => "subsystemforecastdata" + id.ToString(),
            SelmelixDataType.EvAvailabilityForecast => "evavailabilityforecast" + id.ToString(),
            _ => null
        };

        // Unmapped data types give null and fail here.
        Guard.Verify.IsNotEmptyOrNull(tableName, "tableName: Data type not supported");

        // Guard rail for table name hyphens
        return tableName!.Replace("-", string.Empty);
    }
}
