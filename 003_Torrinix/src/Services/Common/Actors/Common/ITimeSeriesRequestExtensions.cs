/*
 * Builds a parameterized query from a time series request. Requested column names are filtered to
 * identifier-like names and camel-cased into the SELECT list. The WHERE clause keeps rows whose
 * camel-cased "Id" field lies between the two date parameters, both bounds inclusive, with each
 * date formatted to whole seconds.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Torrinix.Actors.Requests;
using Torrinix.Graph;

namespace Torrinix.Services.Common.Actors.Common;

/// <summary>
/// The time series request extensions class.
/// </summary>
public static class ITimeSeriesRequestExtensions
{
    #region Fields

    private const string FORMAT = "yyyy-MM-ddTHH:mm:ss";

    /// <summary>
    /// Only identifier-like names pass, so a column that reaches the SELECT text contains no
    /// spaces, quotes or punctuation.
    /// </summary>
    private static readonly Regex ColumnPattern = new Regex("^[A-Za-z_][A-Za-z0-9_]*$");

    #endregion

    #region Properties

    /// <summary>
    /// "Id" becomes "id", the field that both date bounds are compared with.
    /// </summary>
    private static string TimeStamp => "Id".ToCamelCase();

    #endregion

    #region Methods

    /// <summary>
    /// To query specification method.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns>The query specification.</returns>
    public static IQuerySpec ToQuerySpec(this ITimeSeriesRequest request)
    {
        var columns = request.Columns?.Where((c) => c is not null && ColumnPattern.IsMatch(c)).ToList();
        // A null list, or one left empty by the filter, selects "*"; for example ["Power", "bad
        // name"] gives "power".
        var select = columns is null || !columns.Any() ? "*" : string.Join(",", columns.Select((c) => c.ToCamelCase()));
        return new QuerySpec
        (
            $"SELECT {select} FROM source s WHERE {TimeStamp} >= @startDate AND {TimeStamp} <= @endDate",
            new[]
            {
                new QuerySpecParameter
                (
                    "@startDate",
                    request.StartDate.ToString(FORMAT)
                ),
                new QuerySpecParameter
                (
                    "@endDate",
                    request.EndDate.ToString(FORMAT)
                )
            }
        );
    }

    /// <summary>
    /// Needs a non-empty string, because value[..1] throws on an empty one; names that pass
    /// ColumnPattern always have a first character.
    /// </summary>
    private static string ToCamelCase(this string value) => value[..1].ToLower() + value[1..];

    #endregion
}
