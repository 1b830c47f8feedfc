/*
 * Holds query-string parameter names as constant strings, some with a leading dollar sign.
 */
namespace Torrinix.Client.Graph;

internal static class QueryStrings
{
    public const string APIVersion = "api-version";
    public const string ContentView = "contentview";
    public const string Filter = "$filter";
    /// <summary>
    /// The constant is called GenerateId, but its value is "$generateFor".
    /// </summary>
    public const string GenerateId = "$generateFor";
    public const string GenerateIdBatchSize = "$batchSize";
    public const string Generic = "generic";
    public const string GetChildResourcePartitions = "$getChildResourcePartitions";
    public const string PartitionKeyRangeIds = "$partitionKeyRangeIds";
    public const string Query = "query";
    public const string RootIndex = "$rootIndex";
    public const string SQLQueryType = "sql";
    /// <summary>
    /// The constant is called Url, but its value is "$resolveFor".
    /// </summary>
    public const string Url = "$resolveFor";
}
