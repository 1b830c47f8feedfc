// Stands in for the option types and enums of Blazor-ApexCharts (namespace ApexCharts; package not served here).
// Only the properties the portal sets (EnergyChart, Forecast, ControlDetailDialog). ApexChart<TItem> serialises them
// to JSON (camelCase, nulls left out, enums as camelCase strings), which is the shape the npm `apexcharts` expects.
// String properties named Formatter / Custom hold JavaScript functions as text; the JS module turns them into
// functions.
using System.Text.Json;
using System.Text.Json.Serialization;

namespace ApexCharts;

/// <summary>
/// Only some of the library's option properties exist in this stub, so options the library offers
/// beyond these cannot be set against it.
/// </summary>
public class ApexChartOptions<TItem>
{
    /// <summary>When true, the JS module writes the final chart config to the browser console.</summary>
    [JsonIgnore] public bool Debug { get; set; }

    public Chart Chart { get; set; } = new();
    public Annotations? Annotations { get; set; }
    public List<string>? Colors { get; set; }
    public Fill? Fill { get; set; }
    public ForecastDataPoints? ForecastDataPoints { get; set; }
    public Grid? Grid { get; set; }
    public Legend? Legend { get; set; }
    public NoData? NoData { get; set; }
    public PlotOptions? PlotOptions { get; set; }
    public Stroke? Stroke { get; set; }
    public Title? Title { get; set; }
    public Tooltip? Tooltip { get; set; }
    public XAxis? Xaxis { get; set; }
    public List<YAxis>? Yaxis { get; set; }
}

public class Chart
{
    public string? Group { get; set; }
    public object? Height { get; set; }
    public string? ForeColor { get; set; }
    public int? ParentHeightOffset { get; set; }
    public bool? Stacked { get; set; }
    public Toolbar? Toolbar { get; set; }
    public Zoom? Zoom { get; set; }
}

public class Toolbar
{
    public bool? Show { get; set; }
}

public class Zoom
{
    public bool? Enabled { get; set; }
}

public class Stroke
{
    public Curve? Curve { get; set; }
}

/// <summary>Stroke of one series; merged into the chart's stroke arrays (colors, width, dashArray).</summary>
public class SeriesStroke
{
    public string? Color { get; set; }
    public int? DashSpace { get; set; }
    public int? Width { get; set; }
}

public class Fill
{
    public FillType? Type { get; set; }
    public FillGradient? Gradient { get; set; }
}

public class FillGradient
{
    public double? ShadeIntensity { get; set; }
    public List<FillGradientStops>? ColorStops { get; set; }
}

public class FillGradientStops
{
    public double? Offset { get; set; }
    public string? Color { get; set; }
    public double? Opacity { get; set; }
}

public class Grid
{
    public string? BorderColor { get; set; }
}

public class Legend
{
    public bool? Show { get; set; }
}

public class NoData
{
    public string? Text { get; set; }
}

public class PlotOptions
{
    public PlotOptionsBar? Bar { get; set; }
}

public class PlotOptionsBar
{
    public string? ColumnWidth { get; set; }
    public double? BorderRadius { get; set; }
    public BorderRadiusApplication? BorderRadiusApplication { get; set; }
    public BorderRadiusWhenStacked? BorderRadiusWhenStacked { get; set; }
}

public class Tooltip
{
    public bool? Enabled { get; set; }
    /// <summary>JavaScript function (text) that returns the tooltip's HTML.</summary>
    public string? Custom { get; set; }
    public TooltipStyle? Style { get; set; }
    public Mode? Theme { get; set; }
    public TooltipX? X { get; set; }
    public TooltipY? Y { get; set; }
}

public class TooltipX
{
    /// <summary>JavaScript function (text).</summary>
    public string? Formatter { get; set; }
}

public class TooltipY
{
    /// <summary>JavaScript function (text).</summary>
    public string? Formatter { get; set; }
}

public class TooltipStyle
{
    public string? FontFamily { get; set; }
    public string? FontSize { get; set; }
}

/// <summary>Title layout; its text comes from ApexChart's Title parameter.</summary>
public class Title
{
    public int? OffsetX { get; set; }
    public int? OffsetY { get; set; }
    public TitleStyle? Style { get; set; }
}

public class TitleStyle
{
    public string? Color { get; set; }
    public string? FontFamily { get; set; }
    public string? FontSize { get; set; }
    public string? FontWeight { get; set; }
}

public class XAxis
{
    public XAxisType? Type { get; set; }
    public AxisTitle? Title { get; set; }
    public XAxisLabels? Labels { get; set; }
    public AxisBorder? AxisBorder { get; set; }
    public AxisTicks? AxisTicks { get; set; }
    public AxisTooltip? Tooltip { get; set; }
    public int? TickAmount { get; set; }
}

public class XAxisLabels
{
    public bool? Show { get; set; }
    public string? Format { get; set; }
    public bool? HideOverlappingLabels { get; set; }
    public int? Rotate { get; set; }
    public bool? RotateAlways { get; set; }
    public AxisLabelStyle? Style { get; set; }
}

public class YAxis
{
    public AxisTitle? Title { get; set; }
    public YAxisLabels? Labels { get; set; }
    public AxisBorder? AxisBorder { get; set; }
    public decimal? Min { get; set; }
    public decimal? Max { get; set; }
    public int? TickAmount { get; set; }
    public bool? ForceNiceScale { get; set; }
    public bool? ShowAlways { get; set; }
}

public class YAxisLabels
{
    public bool? Show { get; set; }
    /// <summary>JavaScript function (text).</summary>
    public string? Formatter { get; set; }
    public int? MinWidth { get; set; }
    public int? OffsetX { get; set; }
    public int? OffsetY { get; set; }
    public AxisLabelStyle? Style { get; set; }
}

public class AxisTitle
{
    public string? Text { get; set; }
    public int? OffsetX { get; set; }
    public int? OffsetY { get; set; }
    public AxisTitleStyle? Style { get; set; }
}

public class AxisTitleStyle
{
    public string? Color { get; set; }
    public string? CssClass { get; set; }
    public string? FontFamily { get; set; }
    public string? FontSize { get; set; }
    public string? FontWeight { get; set; }
}

public class AxisLabelStyle
{
    public Color? Colors { get; set; }
    public string? CssClass { get; set; }
    public string? FontFamily { get; set; }
    public string? FontSize { get; set; }
    public string? FontWeight { get; set; }
}

public class AxisBorder
{
    public bool? Show { get; set; }
    public string? Color { get; set; }
    public int? Width { get; set; }
    public int? Height { get; set; }
    public int? OffsetX { get; set; }
    public int? OffsetY { get; set; }
}

public class AxisTicks
{
    public bool? Show { get; set; }
    public string? Color { get; set; }
}

public class AxisTooltip
{
    public bool? Enabled { get; set; }
}

public class Annotations
{
    public List<AnnotationsXAxis>? Xaxis { get; set; }
}

public class AnnotationsXAxis
{
    public object? X { get; set; }
    public object? X2 { get; set; }
    public string? BorderColor { get; set; }
    public int? BorderWidth { get; set; }
    public string? FillColor { get; set; }
    public double? Opacity { get; set; }
    public int? StrokeDashArray { get; set; }
}

public class ForecastDataPoints
{
    public int? Count { get; set; }
    public int? DashArray { get; set; }
    public double? FillOpacity { get; set; }
}

/// <summary>One colour or one colour per label; written to JSON as a string or an array.</summary>
[JsonConverter(typeof(ColorJsonConverter))]
public class Color
{
    public Color(params string[] colors) => Colors = colors;

    internal IReadOnlyList<string> Colors { get; }
}

internal sealed class ColorJsonConverter : JsonConverter<Color>
{
    public override Color Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
        throw new NotSupportedException();

    public override void Write(Utf8JsonWriter writer, Color value, JsonSerializerOptions options)
    {
        if (value.Colors.Count == 1)
        {
            writer.WriteStringValue(value.Colors[0]);
            return;
        }
        JsonSerializer.Serialize(writer, value.Colors, options);
    }
}

public enum Curve
{
    /// <summary>
    /// Only Smooth and Straight exist here, while the library's Curve also has Stepline.
    /// </summary>
    Smooth,
    Straight,
}

public enum Mode
{
    /// <summary>
    /// Light is the only mode in this stub, while the library's Mode also has Dark.
    /// </summary>
    Light,
}

public enum SeriesType
{
    Area,
    Bar,
    Line,
}

public enum XAxisType
{
    Category,
    Datetime,
    Numeric,
}

public enum FillType
{
    /// <summary>
    /// Gradient is the only fill type here, while the library's FillType also offers Solid, Pattern
    /// and Image.
    /// </summary>
    Gradient,
}

public enum BorderRadiusApplication
{
    End,
}

public enum BorderRadiusWhenStacked
{
    All,
}
