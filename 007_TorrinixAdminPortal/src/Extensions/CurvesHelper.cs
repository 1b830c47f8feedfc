using Torrinix.Actors.Devices.Selmelix.Controls;

namespace Torrinix.AdminPortal.Extensions;

/// <summary>
///     Helper class for generating random curves
/// </summary>
public static class CurvesHelper
{
    /// <summary>
    ///     This method generates a list of random curves based on the provided parameters.
    /// </summary>
    /// <param name="intCurves">The number of int curves to generate.</param>
    /// <param name="timeCurves">The number of time curves to generate.</param>
    /// <param name="endDate">The end date for the curves.</param>
    /// <param name="segment">The number of segments per curve (default is 12).</param>
    /// <returns>A list of randomly generated curves.</returns>
    public static List<ICurve> GetRandomCurve(int intCurves, int timeCurves, DateTime endDate, int segment = 12)
    {
        List<ICurve> curves = new();

        // Current reference curves come first in the list, followed by the power reference curves
        // over time.
        for (int i = 0; i < intCurves; i++)
        {
            Curve curve = new Curve(
                curveType: CurveType.CurrentReference,
                description: string.Empty,
                xFactor: XFactor.Current,
                xMultiplier: default,
                yFactor: YFactor.Percentage,
                yMultiplier: default,
                yRefType: default,
                curveValues: GetRandomIntCurveValueList()
            );

            curves.Add(curve);
        }

        for (int i = 0; i < timeCurves; i++)
        {
            Curve curve = new Curve(
                curveType: CurveType.PowerReference,
                description: string.Empty,
                xFactor: XFactor.Time,
                xMultiplier: default,
                yFactor: YFactor.Power,
                yMultiplier: default,
                yRefType: default,
                curveValues: GetRandomTimeCurveValueList(endDate, segment)
            );

            curves.Add(curve);
        }

        return curves;
    }

    /// <summary>
    ///     This method generates a list of random curve values for a int curve.
    /// </summary>
    /// <returns>A list of random int curve values.</returns>
    private static List<ICurveValue> GetRandomIntCurveValueList()
    {
        var rnd = new Random();
        var curveValues = new List<ICurveValue>();
        // Random.Next has an exclusive upper bound, so each curve gets 5 to 54 points.
        int countCurveValues = rnd.Next(5, 55);
        for (int j = 0; j < countCurveValues; j++)
        {
            // X and Y are each drawn from 1 to 99; duplicate X values are possible and kept.
            CurveValue curveValue = new CurveValue(
                rnd.Next(1, 100),
                rnd.Next(1, 100),
                null
            );
            curveValues.Add(curveValue);
        }

        // Points are sorted by X so the curve reads left to right; OrderBy is stable, so equal X
        // values keep their insertion order.
        return curveValues.OrderBy(r => r.XValue).ToList();
    }

    /// <summary>
    ///     This method generates a list of random curve values for a time curve.
    /// </summary>
    /// <param name="endDate">The end date for the curves.</param>
    /// <param name="segment">The number of segments per curve (default is 12).</param>
    /// <returns>A list of random time curve values.</returns>
    private static List<ICurveValue> GetRandomTimeCurveValueList(DateTime endDate, int segment)
    {
        var rnd = new Random();
        var curveValues = new List<ICurveValue>();
        int countCurveValues = segment;
        // Start is the current UTC time in whole Unix seconds; the cast to int overflows for
        // instants after early 2038.
        int start = (int)DateTime.UtcNow.Subtract(DateTime.UnixEpoch).TotalSeconds;
        // The span from now to endDate is split evenly, e.g. a 43200 second span with 12 segments
        // gives 3600 seconds per point. An endDate in the past gives a negative size, and a
        // segment of zero throws DivideByZeroException.
        int segmentSize = ((int)endDate.Subtract(DateTime.UnixEpoch).TotalSeconds - start) / segment;

        // The points start at now and step by segmentSize, so the last point lands one segment
        // before endDate.
        for (int j = 0; j < countCurveValues; j++)
        {
            // Y values are drawn from 2000 to 7999 on every point.
            CurveValue curveValue = new CurveValue(
                start + segmentSize * j,
                rnd.Next(2000, 8000),
                null
            );
            curveValues.Add(curveValue);
        }

        return curveValues.OrderBy(c => c.XValue).ToList();
    }
}
