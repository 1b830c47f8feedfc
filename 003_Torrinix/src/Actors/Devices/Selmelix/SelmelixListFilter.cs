using System.Text;
using Torrinix.Graph;
using Torrinix.GeoEncoding;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
///     Encapsulates the paramters for a related query.
/// </summary>
public class SelmelixListFilter
{
    /// <summary>
    ///     Represents an instance of the <see cref="SelmelixListFilter" /> class.
    /// </summary>
    public SelmelixListFilter()
    {
    }

    /// <summary>
    ///     Represents an instance of the <see cref="SelmelixListFilter" /> class.
    /// </summary>
    /// <param name="pageSize">Max size of the page to read.</param>
    /// <param name="city">Filter on devices installed in a specific city.</param>
    /// <param name="continuationToken">Continuation token to get the next page of devices.</param>
    /// <param name="degradedStatus">Filter a specific degraded status value.</param>
    /// <param name="deviceStatus">Filter on a speficific device status.</param>
    /// <param name="distanceInMeters">Maximum distance to filter device from point.</param>
    /// <param name="fromDate">Filter devices with last_status_update from this date.</param>
    /// <param name="inDescOrder">
    ///     If true, the devices are ordered by serial number in descending mode.
    /// </param>
    /// <param name="point">
    ///     Filter on a specific region given by a point with longitude and latitude
    ///     values (param pointLong and pointLat).
    /// </param>
    /// <param name="postalCode">Filter on devices installed in a specific posting code.</param>
    /// <param name="serialNumber">Filter devices with serial number like.</param>
    /// <param name="toDate">Filter devices with last_status_update to this date.</param>
    /// <param name="deviceModel">Filter devices by model.</param>
    public SelmelixListFilter(int pageSize,
        string? city = null, string? continuationToken = null,
        DegradedStatus? degradedStatus = null, DeviceStatus? deviceStatus = null,
        int? distanceInMeters = null, DateTimeOffset? fromDate = null, bool? inDescOrder = null,
        IPoint? point = null, string? postalCode = null, string? serialNumber = null, DateTimeOffset? toDate = null,
        DeviceModel? deviceModel = null)
    {
        City = city;
        ContinuationToken = continuationToken;
        DegradedStatus = degradedStatus;
        DeviceStatus = deviceStatus;
        DistanceInMeters = distanceInMeters;
        FromDate = fromDate;
        InDescOrder = inDescOrder;

        PageSize = pageSize;
        Point = point;
        PostalCode = postalCode;
        SerialNumber = serialNumber;
        ToDate = toDate;
        DeviceModel = deviceModel;
    }

    /// <summary>
    ///     Filter a specific degraded status value.
    /// </summary>
    public DegradedStatus? DegradedStatus { get; init; }

    /// <summary>
    ///     Filter on a speficific device status.
    /// </summary>
    public DeviceStatus? DeviceStatus { get; init; }

    /// <summary>
    ///     Maximum distance to filter device from point.
    /// </summary>
    public int? DistanceInMeters { get; init; }

    /// <summary>
    ///     Filter devices with last_status_update from this date.
    /// </summary>
    public DateTimeOffset? FromDate { get; init; }

    /// <summary>
    ///     If true, the devices are ordered by serial number in descending mode.
    /// </summary>
    public bool? InDescOrder { get; init; }

    /// <summary>
    ///     Filter devices with last_status_update to this date.
    /// </summary>
    public DateTimeOffset? ToDate { get; init; }

    /// <summary>
    ///     Max size of the page to read.
    /// </summary>
    public int PageSize { get; init; }

    /// <summary>
    ///     Filter on a specific region given by a point with longitude and latitude values.
    /// </summary>
    public IPoint? Point { get; init; }

    /// <summary>
    ///     Filter on devices installed in a specific city.
    /// </summary>
    public string? City { get; init; }

    /// <summary>
    ///     Continuation token to get the next page of devices.
    /// </summary>
    public string? ContinuationToken { get; init; }

    /// <summary>
    ///     Filter on devices installed in a specific posting code.
    /// </summary>
    public string? PostalCode { get; init; }

    /// <summary>
    ///     Filter devices with serial number like...
    /// </summary>
    public string? SerialNumber { get; init; }

    /// <summary>
    ///     Filter devices by model.
    /// </summary>
    public DeviceModel? DeviceModel { get; init; }

    /// <summary>
    ///     Converts this filtering instance into a query specification.
    /// </summary>
    /// <param name="deviceIds">If not-null or empty, it will filter the list with only the given device ids.</param>
    /// <returns>A new <see cref="QuerySpec" /> object.</returns>
    public QuerySpec GetQuery(string? deviceIds = null)
    {
        var query = new StringBuilder();
        var paramList = new List<IQuerySpecParameter>();

        // Without device ids the query is limited to the Selmelix device partition; with ids it
        // matches on id alone, with no partition condition.
        if (string.IsNullOrEmpty(deviceIds))
        {
            query = new StringBuilder("SELECT * FROM c WHERE c.pk = @partition");
            paramList.Add(new QuerySpecParameter("@partition",
                GraphTypeExtensions.DiscriminatorForType<SelmelixDevice>()));
        }
        else
        {
            const string idPrefix = "@dev";

            // Quotes are stripped and the list is split on commas with empty entries kept, so
            // "a,,b" yields three parameters, one of them empty.
            var ids = deviceIds.Replace("'", string.Empty)
                .Split(',', StringSplitOptions.None);

            // Each id gets its own parameter name, for example three ids give "@dev0, @dev1,
            // @dev2", so no id value is placed in the query text.
            var inIds = string.Join(", ", Enumerable.Range(0, ids.Length)
                .Select(i => $"{idPrefix}{i}")
            );

            query = new StringBuilder("SELECT * FROM c WHERE c.id IN (" + inIds + ")");

            paramList.AddRange(ids.Select((id, idx) =>
                new QuerySpecParameter($"{idPrefix}{idx}", id)
            ));
        }

        // Every following condition begins with " AND", which relies on both base queries above
        // already ending in a WHERE clause.
        if (SerialNumber != null)
        {
            query.Append(" AND CONTAINS (c.serialNumber, @deviceSerial)");
            // The search term is upper-cased first, so CONTAINS matches only where the stored
            // serial numbers are upper case.
            paramList.Add(new QuerySpecParameter("@deviceSerial", SerialNumber.ToUpper()));
        }

        if (DeviceStatus != null)
        {
            // Unknown also matches documents with no status object, treating a device that never
            // reported as having unknown status.
            query.Append(DeviceStatus == Devices.Selmelix.DeviceStatus.Unknown
                ? " AND (c.status.status = @serializedStatus OR NOT IS_DEFINED(c.status))"
                : " AND c.status.status = @serializedStatus");

            // Enum values are compared by name, so renaming an enum member changes which stored
            // documents match.
            paramList.Add(new QuerySpecParameter("@serializedStatus", DeviceStatus.Value.ToString()));
        }

        if (DegradedStatus != null)
        {
            query.Append(" AND c.status.degraded = @degradedStatus");
            paramList.Add(new QuerySpecParameter("@degradedStatus", DegradedStatus.Value.ToString()));
        }

        if (FromDate != null)
        {
            // Dates are passed as Unix seconds in string form and converted in the query, so
            // updateDate has to be stored as a number of seconds; for example 1970-01-01T00:01:00Z
            // is sent as "60".
            query.Append(" AND c.status.updateDate >= StringToNumber(@updateDateFrom)");
            paramList.Add(new QuerySpecParameter("@updateDateFrom", FromDate.Value.ToUnixTimeSeconds().ToString()));
        }

        if (ToDate != null)
        {
            query.Append(" AND c.status.updateDate <= StringToNumber(@updateDateTo)");
            paramList.Add(new QuerySpecParameter("@updateDateTo", ToDate.Value.ToUnixTimeSeconds().ToString()));
        }

        if (Point != null)
        {
            // Coordinates are given as longitude first, then latitude, and the point is compared
            // against a distance that uses strict less-than.
            query.Append(
                " AND ST_DISTANCE(c.location, {'coordinates':[StringToNumber(@pointLong), StringToNumber(@pointLat)],'type': 'Point'}) < StringToNumber(@locationDist)");
            // With a point but no distance, the radius defaults to 25000 metres, that is 25 km.
            var dist = DistanceInMeters ?? 25000;
            // Longitude and Latitude are forced with the null-forgiving operator, so a point
            // missing either value throws when the query is built.
            paramList.Add(new QuerySpecParameter("@pointLong", Point.Longitude()!.Value.ToString()));
            paramList.Add(new QuerySpecParameter("@pointLat", Point.Latitude()!.Value.ToString()));
            paramList.Add(new QuerySpecParameter("@locationDist", dist.ToString()));
        }


        if (City != null)
        {
            query.Append(" AND CONTAINS(c.address.city, @addrCity)");
            paramList.Add(new QuerySpecParameter("@addrCity", City));
        }

        if (PostalCode != null)
        {
            query.Append(" AND CONTAINS(c.address.zip, @addrZip)");
            paramList.Add(new QuerySpecParameter("@addrZip", PostalCode));
        }

        if (DeviceModel != null)
        {
            query.Append(" AND c.model = @deviceModel");
            paramList.Add(new QuerySpecParameter("@deviceModel", DeviceModel.Value.ToString()));
        }

        // Results are always sorted by serial number, ascending unless InDescOrder is explicitly
        // true, so a null InDescOrder also gives ascending order.
        var prt = InDescOrder == true ? "DESC" : "ASC";
        query.Append($" ORDER BY c.serialNumber {prt}");

        return new QuerySpec(query.ToString(), paramList);
    }
}
