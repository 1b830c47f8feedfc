// Stands in for Blazor-ApexCharts' ApexPointSeries<TItem> (package not served here). Placed inside an
// ApexChart<TItem>, it registers itself with the chart and renders nothing; the chart turns it into one series
// { name, type, color, data: [{ x, y, fillColor, extra }] } (one point per item), plus its Stroke in the chart's
// stroke arrays. Parameters as the portal passes them.
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Components;

namespace ApexCharts;

public class ApexPointSeries<TItem> : ComponentBase, IDisposable
{
    [CascadingParameter] internal ApexChart<TItem>? Chart { get; set; }

    [Parameter] public IEnumerable<TItem> Items { get; set; } = [];

    [Parameter] public string? Name { get; set; }

    [Parameter] public SeriesType SeriesType { get; set; } = SeriesType.Line;

    [Parameter] public Func<TItem, object>? XValue { get; set; }

    [Parameter] public Func<TItem, decimal?>? YValue { get; set; }

    [Parameter] public string? Color { get; set; }

    [Parameter] public SeriesStroke? Stroke { get; set; }

    [Parameter] public Action<IDataPoint<TItem>>? DataPointMutator { get; set; }

    protected override void OnInitialized() => Chart?.AddSeries(this);

    public void Dispose() => Chart?.RemoveSeries(this);

    internal JsonObject ToJson(JsonSerializerOptions jsonOptions)
    {
        var data = new JsonArray();
        foreach (var item in Items)
        {
            var point = new DataPoint<TItem>
            {
                X = XValue?.Invoke(item),
                Y = YValue?.Invoke(item),
                Items = [item],
            };
            DataPointMutator?.Invoke(point);
            var json = new JsonObject
            {
                ["x"] = JsonSerializer.SerializeToNode(ToAxisValue(point.X), jsonOptions),
                ["y"] = point.Y,
            };
            if (point.FillColor is not null) json["fillColor"] = point.FillColor;
            if (point.Extra is not null) json["extra"] = JsonSerializer.SerializeToNode(point.Extra, jsonOptions);
            data.Add(json);
        }

        var series = new JsonObject
        {
            ["name"] = Name,
            ["type"] = JsonSerializer.SerializeToNode(SeriesType, jsonOptions),
            ["data"] = data,
        };
        if (Color is not null) series["color"] = Color;
        return series;
    }

    /// <summary>
    /// Dates go to the datetime axis as epoch milliseconds of their wall-clock time (read as UTC), the same time base
    /// as the epoch-millisecond x values the portal passes itself.
    /// </summary>
    private static object? ToAxisValue(object? x) => x switch
    {
        DateTime d => new DateTimeOffset(DateTime.SpecifyKind(d, DateTimeKind.Utc)).ToUnixTimeMilliseconds(),
        DateTimeOffset d => d.ToUnixTimeMilliseconds(),
        _ => x,
    };
}
