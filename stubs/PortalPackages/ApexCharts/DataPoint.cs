// Stands in for Blazor-ApexCharts' IDataPoint<TItem>/DataPoint<TItem> (package not served here). The portal's
// EnergyChart gets an IDataPoint<EnergyPoint> in its DataPointMutator, casts it to DataPoint<EnergyPoint> and sets
// FillColor and Extra from Y and Items. In the JSON each point is { x, y, fillColor, extra } (the portal's tooltip
// formatter reads `data[i].extra`).
namespace ApexCharts;

public interface IDataPoint<TItem>
{
    IEnumerable<TItem> Items { get; }
}

public class DataPoint<TItem> : IDataPoint<TItem>
{
    public object? X { get; set; }

    public decimal? Y { get; set; }

    public IEnumerable<TItem> Items { get; set; } = [];

    public string? FillColor { get; set; }

    public object? Extra { get; set; }
}
