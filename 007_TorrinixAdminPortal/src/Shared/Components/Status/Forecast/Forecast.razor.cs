/*
 * Renders six power charts for one device: utility meter, home load, PV, EV AC, EV DC and storage.
 * Each chart shows a fixed two-day window of 5-minute slots, with the past day of measured data
 * and the next day of forecast. Initialization fetches device details when needed and fills every
 * series with zero-power slots from device-local now minus one day to now plus one day. After the
 * first render, LoadDataAsync fetches historical and forecast points at the same time, writes them
 * into the matching slots and pushes series and annotation updates to the charts. It then listens
 * to the subscription service's forecast event and, for its own device, slides all six windows
 * forward and reloads.
 */
using ApexCharts;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Torrinix.AdminPortal.Services.Subscription;
using Torrinix.AdminPortal.Utils.Extensions;
using Torrinix.Providers.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using IDeviceService = Torrinix.AdminPortal.Services.Devices.DeviceServices.IDeviceService;

namespace Torrinix.AdminPortal.Shared.Components.Status.Forecast;

using DeviceDetail = Torrinix.AdminPortal.Models.DeviceDetail;

[Authorize]
public class Forecast : SelmelixComponent, IDisposable
{

    [Parameter]
    public DeviceDetail Detail { get; set; } = new();

    [Parameter]
    public Guid DeviceId { get; set; } = Guid.Empty;

    [Parameter]
    public DeviceEnergy EnergyFlow { get; set; } = new();

    [Parameter]
    public DateTime LastUpdate { get; set; }

    [Inject]
    protected IDeviceService DeviceService { get; set; } = default!;

    [Inject]
    private ISubscriptionService SubscriptionService { get; set; } = default!;

    /// <summary>
    /// Width of one slot, also the rounding step for Now and the offset of the first forecast slot.
    /// ForecastDataPoints.Count (288) and the tooltip's 24*12 both assume twelve slots per hour, so
    /// they must change with it.
    /// </summary>
    private const int IntervalMinutes = 5;
    /// <summary>
    /// Group id given to every chart in SetBasicOptions, so the six charts form one ApexCharts
    /// group.
    /// </summary>
    private readonly string groupName = "forecast";
    /// <summary>
    /// Configured once in OnInitialized; only the annotations are replaced on each load.
    /// </summary>
    private readonly ApexChartOptions<PowerPoint> optionsEss = new();
    private readonly ApexChartOptions<PowerPoint> optionsEvAc = new();
    private readonly ApexChartOptions<PowerPoint> optionsEvDc = new();
    private readonly ApexChartOptions<PowerPoint> optionsGrid = new();
    private readonly ApexChartOptions<PowerPoint> optionsHome = new();
    private readonly ApexChartOptions<PowerPoint> optionsPV = new();
    /// <summary>
    /// Placeholders until the reference capture in AddChartCard stores the rendered instances,
    /// which exist only after the first render. For this reason loading starts in
    /// OnAfterRenderAsync.
    /// </summary>
    private ApexChart<PowerPoint> chartEss = new();
    private ApexChart<PowerPoint> chartEvAc = new();
    private ApexChart<PowerPoint> chartEvDc = new();
    private ApexChart<PowerPoint> chartGrid = new();
    private ApexChart<PowerPoint> chartHome = new();
    private ApexChart<PowerPoint> chartPv = new()
                                 ;
    /// <summary>
    /// All six lists hold the same timestamps in the same order. ReplaceSinglePointInEmptyList
    /// finds an index in the grid list and writes that index in every list, so they must stay the
    /// same length and aligned.
    /// </summary>
    private List<PowerPoint> energyDataEss = new();
    private List<PowerPoint> energyDataEvAc = new();
    private List<PowerPoint> energyDataEvDc = new();
    private List<PowerPoint> energyDataGrid = new();
    private List<PowerPoint> energyDataHome = new();
    private List<PowerPoint> energyDataPv = new();
    /// <summary>
    /// Set only after the first load, so OnAnimationEnd does not clear the loading state when the
    /// zero-filled series animate in.
    /// </summary>
    private bool isDataCompleted = false;
    /// <summary>
    /// Makes a second Dispose call return at once.
    /// </summary>
    private bool disposed = false;
    /// <summary>
    /// Device-local time passed to each XLabel; it is refreshed on live updates before the
    /// re-render.
    /// </summary>
    private DateTime xLabelNow;
    private System.Timers.Timer timer = new System.Timers.Timer(60000);


    /// <summary>
    /// Starts the forecast one slot after the current one, so the forecast query does not overlap
    /// the historical range that ends at Now.
    /// </summary>
    private DateTimeOffset DeviceForecastStart { get => Now.AddMinutes(IntervalMinutes); }
    /// <summary>
    /// Now turned into Unix seconds and passed through GetDeviceLocalTime with the device time
    /// zone. Slots, matching and annotations all use this device clock.
    /// </summary>
    private DateTime DeviceNow { get => Now.ToUnixTimeSeconds().GetDeviceLocalTime(TimeZone); }

    [Inject]
    private IHistoricalDataService HistoricalDataService { get; set; } = default!;
    /// <summary>
    /// Current time passed through RoundPreviousInterval with the 5-minute step; the query ranges
    /// and the cutoffs in ReplaceSinglePointInEmptyList are measured from it.
    /// </summary>
    private DateTimeOffset Now { get => DateTimeOffset.Now.RoundPreviousInterval(IntervalMinutes); }
    /// <summary>
    /// Read from Detail, so DeviceNow depends on Detail having been loaded.
    /// </summary>
    private string TimeZone => Detail.TimeZone;
    /// <summary>
    /// Handler for the subscription service's forecast event. The async reload is wrapped in an
    /// Action, so the code that raises the event does not await it.
    /// </summary>
    private Action<Guid>? OnForecastUpdatedAsync
    {
        get => async deviceId =>
        {
            await UpdateLiveChartSeriesAsync(deviceId);
        };
    }

    /// <summary>
    /// Unsubscribes from the forecast event and stops the timer; the flag keeps the work to the
    /// first call.
    /// </summary>
    public void Dispose()
    {
        if (disposed) return;
        SubscriptionService.OnForecastUpdated -= OnForecastUpdatedAsync;
        disposed = true;
        timer?.Stop();
    }

    /// <summary>
    /// Builds the markup in code: a header fed with the energy flow and details, then six chart
    /// cards at sequence numbers 3 to 8. Only the meter card passes handleAnimationEnd, so the
    /// loading state is cleared from a single chart.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "forecast-tab");
        builder.OpenComponent<MudPaper>(2);
        builder.AddAttribute(3, "Class", "d-flex flex-column forecast-paper pt-0");
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<ForecastHeader>(0);
            content.AddAttribute(1, "EnergyFlow", EnergyFlow);
            content.AddAttribute(2, "Detail", Detail);
            content.CloseComponent();

            // Meter and storage are drawn as lines with no fill color; the other four are areas
            // filled in their own color.
            AddChartCard(content, 3, "chart-card ma-6 d-flex flex-column", Loc["utility.meter.load"], optionsGrid,
                energyDataGrid, SeriesType.Line, "#9CFF00", 2, null, true, chart => chartGrid = chart);
            AddChartCard(content, 4, "chart-card mx-6 mb-6 d-flex flex-column", Loc["home.load"], optionsHome,
                energyDataHome, SeriesType.Area, "#035E00", 0, "#035E00", false, chart => chartHome = chart);
            AddChartCard(content, 5, "chart-card mx-6 mb-6 d-flex flex-column", Loc["pv"], optionsPV,
                energyDataPv, SeriesType.Area, "#5E5B10", 1, "#5E5B10", false, chart => chartPv = chart);
            AddChartCard(content, 6, "chart-card mx-6 mb-6 d-flex flex-column", Loc["EVAC"], optionsEvAc,
                energyDataEvAc, SeriesType.Area, "#0E69A4", 0, "#0E69A4", false, chart => chartEvAc = chart);
            AddChartCard(content, 7, "chart-card mx-6 mb-6 d-flex flex-column", Loc["EVDC"], optionsEvDc,
                energyDataEvDc, SeriesType.Area, "#15C5EC", 0, "#15C5EC", false, chart => chartEvDc = chart);
            AddChartCard(content, 8, "chart-card mx-6 mb-6 d-flex flex-column", Loc["ess"], optionsEss,
                energyDataEss, SeriesType.Line, "#9AB6FF", 2, null, false, chart => chartEss = chart);
        }));
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// Adds one outlined card that holds a chart with a single point series and an XLabel below it.
    /// OpenRegion gives each card its own sequence scope, so the inner numbers 0 to 11 can repeat
    /// across the six calls without breaking Blazor's diffing.
    /// </summary>
    private void AddChartCard(RenderTreeBuilder builder, int sequence, string cardClass, string title,
        ApexChartOptions<PowerPoint> options, List<PowerPoint> items, SeriesType seriesType, string strokeColor,
        int strokeWidth, string? fillColor, bool handleAnimationEnd, Action<ApexChart<PowerPoint>> captureChart)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudCard>(0);
        builder.AddAttribute(1, "Outlined", true);
        builder.AddAttribute(2, "Class", cardClass);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(card =>
        {
            card.OpenElement(0, "div");
            card.AddAttribute(1, "class", "power-chart");
            card.OpenComponent<ApexChart<PowerPoint>>(2);
            card.AddAttribute(3, "Title", title);
            card.AddAttribute(4, "Options", options);
            if (handleAnimationEnd)
            {
                card.AddAttribute(5, "OnAnimationEnd", EventCallback.Factory.Create(this, OnAnimationEnd));
            }
            // The datetime axis reads the millisecond X values set on the series below.
            card.AddAttribute(6, "XAxisType", (XAxisType?)XAxisType.Datetime);
            card.AddAttribute(7, "Height", 280);
            card.AddAttribute(8, "ChildContent", (RenderFragment)(series =>
            {
                series.OpenComponent<ApexPointSeries<PowerPoint>>(0);
                series.AddAttribute(1, "Items", (IEnumerable<PowerPoint>)items);
                series.AddAttribute(2, "Name", "Power");
                series.AddAttribute(3, "SeriesType", seriesType);
                // X is the slot's device time in Unix milliseconds, the same scale used for the
                // annotation positions in SetAnnotationsXAxis.
                series.AddAttribute(4, "XValue", new Func<PowerPoint, object>(e => e.DeviceTime.ToUnixTimeMilliseconds()));
                series.AddAttribute(5, "YValue", new Func<PowerPoint, decimal?>(e => e.Power));
                series.AddAttribute(6, "Stroke", new SeriesStroke { Color = strokeColor, DashSpace = 0, Width = strokeWidth });
                // With a null fill color no Color attribute is added, and the series keeps the
                // chart's default.
                if (fillColor != null)
                {
                    series.AddAttribute(7, "Color", fillColor);
                }
                series.CloseComponent();
            }));
            // Hands the rendered chart to captureChart, which overwrites the placeholder field.
            card.AddComponentReferenceCapture(9, value => captureChart((ApexChart<PowerPoint>)value));
            card.CloseComponent();
            card.CloseElement();
            card.OpenComponent<XLabel>(10);
            card.AddAttribute(11, "DeviceNow", xLabelNow);
            card.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Sets the shared options on every chart, the gradient fill on the four area charts, and a
    /// smooth or straight curve for each.
    /// </summary>
    protected override void OnInitialized()
    {
        xLabelNow = DeviceNow;
        SetBasicOptions(optionsGrid);
        optionsGrid.Stroke = new Stroke { Curve = Curve.Smooth };

        SetAreaOptions(optionsHome, "#035E00");
        optionsHome.Stroke = new Stroke { Curve = Curve.Straight };

        SetAreaOptions(optionsPV, "#5E5B10");
        optionsPV.Stroke = new Stroke { Curve = Curve.Smooth };

        SetAreaOptions(optionsEvAc, "#0E69A4");
        optionsEvAc.Stroke = new Stroke { Curve = Curve.Straight };

        SetAreaOptions(optionsEvDc, "#012C99");
        optionsEvDc.Stroke = new Stroke { Curve = Curve.Straight };
        
        SetBasicOptions(optionsEss);
        optionsEss.Stroke = new Stroke { Curve = Curve.Smooth };
    }

    /// <summary>
    /// Turns the loading indicator on and loads the details when the parameter has no serial
    /// number. The zero slots are filled only after that, because DeviceNow depends on
    /// Detail.TimeZone.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        LoadingStateStore.SetLoadingState(true);
        if (string.IsNullOrEmpty(Detail.SerialNumber))
        {
            Detail = await DeviceService.GetDeviceDetailsAsync(DeviceId, "en");
        }
        FillSeriesZero();
    }

    /// <summary>
    /// The first load waits for the first render, when the chart references and the charts
    /// themselves exist. The event subscription comes after the load, so no live update reaches
    /// this handler before the lists are filled.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            await LoadDataAsync();
            isDataCompleted = true;
            SubscriptionService.OnForecastUpdated += OnForecastUpdatedAsync;
        }
    }

    /// <summary>
    /// Raised only by the meter chart. It clears the loading state once the data load has finished.
    /// </summary>
    private void OnAnimationEnd()
    {
        if (isDataCompleted)
        {
            LoadingStateStore.SetLoadingState(false);
        }
    }

    /// <summary>
    /// Example: with Now at 10:00 it requests 10:05 today to 10:05 tomorrow.
    /// </summary>
    private async Task AddForecastDataAsync()
    {
        var dataPointsDto = await HistoricalDataService.GetForecastPowerDataAsync(DeviceId, DeviceForecastStart, DeviceForecastStart.AddDays(1));
        UpdatePoints(dataPointsDto, false);
    }

    /// <summary>
    /// Example: with Now at 10:00 it requests 10:00 yesterday to 10:00 today.
    /// </summary>
    private async Task AddHistoricalDataAsync()
    {
        var dataPointsDto = await HistoricalDataService.GetHistoricalPowerDataAsync(DeviceId, Now.AddDays(-1), Now);
        UpdatePoints(dataPointsDto, true);
    }

    /// <summary>
    /// Each point is handled on its own, on parallel workers, and written to the slot matched by
    /// its timestamp.
    /// </summary>
    private void UpdatePoints(IEnumerable<IPowerForecastPoint> dataPointsDto, Boolean isHistorical)
    {
        Parallel.ForEach(dataPointsDto, item =>
        {
            ReplaceSinglePointInEmptyList(item, isHistorical);
        });
    }

    /// <summary>
    /// Example: with device time 10:00, each list gets slots from 10:00 yesterday to 10:00 tomorrow
    /// inclusive. That is 577 slots, and index 288 is the current slot.
    /// </summary>
    private void FillSeriesZero()
    {
        FillZeroData(DeviceNow.AddDays(-1), DeviceNow.AddDays(1), energyDataGrid);
        FillZeroData(DeviceNow.AddDays(-1), DeviceNow.AddDays(1), energyDataHome);
        FillZeroData(DeviceNow.AddDays(-1), DeviceNow.AddDays(1), energyDataEvAc);
        FillZeroData(DeviceNow.AddDays(-1), DeviceNow.AddDays(1), energyDataEvDc);
        FillZeroData(DeviceNow.AddDays(-1), DeviceNow.AddDays(1), energyDataEss);
        FillZeroData(DeviceNow.AddDays(-1), DeviceNow.AddDays(1), energyDataPv);
    }

    private void FillZeroData(DateTime startTime, DateTime endTime, List<PowerPoint> energyData)
    {
        // The end time is inclusive, so the last slot equals endTime when the range is a whole
        // number of intervals.
        for (DateTime iterator = startTime; iterator <= endTime; iterator = iterator.AddMinutes(IntervalMinutes))
        {
            energyData.Add(new PowerPoint(iterator, 0));
        }
    }

    /// <summary>
    /// Moves one list forward by one slot. It appends a zero slot 5 minutes after the last, drops
    /// the oldest so the count stays the same, and resets the slot at the current time to zero so
    /// only the next load fills it.
    /// </summary>
    private void AddNewPoint(List<PowerPoint> energyData)
    {
        energyData.Add(new PowerPoint(energyData[^1].DeviceTime.AddMinutes(IntervalMinutes), 0));
        energyData.RemoveAt(0);
        var point = energyData.Find(x => x.DeviceTime == DeviceNow);
        if (point != null)
        {
            point.Power = 0;
        }
    }

    /// <summary>
    /// Historical and forecast points are fetched at the same time; the cutoffs in
    /// ReplaceSinglePointInEmptyList keep them in different slots.
    /// </summary>
    private async Task LoadDataAsync()
    {
        await Task.WhenAll(new List<Task>
        {
            AddHistoricalDataAsync(),
            AddForecastDataAsync(),
        });
        // Series updates start first, then the annotations are rebuilt, and the option updates are
        // added to the same list so that everything is awaited together.
        var updateTasks = new List<Task>()
            {
                chartGrid.UpdateSeriesAsync(true),
                chartHome.UpdateSeriesAsync(true),
                chartPv.UpdateSeriesAsync(true),
                chartEvAc.UpdateSeriesAsync(true),
                chartEvDc.UpdateSeriesAsync(true),
                chartEss.UpdateSeriesAsync(true),
            };
        // Set annotations
        SetAnnotationsXAxis(optionsEss);
        SetAnnotationsXAxis(optionsEvAc);
        SetAnnotationsXAxis(optionsEvDc);
        SetAnnotationsXAxis(optionsGrid);
        SetAnnotationsXAxis(optionsHome);
        SetAnnotationsXAxis(optionsPV);
        // SetAnnotationsXAxis changes only the C# option objects; these calls send the new options
        // to each chart.
        updateTasks.Add(chartGrid.UpdateOptionsAsync(true, true, false));
        updateTasks.Add(chartHome.UpdateOptionsAsync(true, true, false));
        updateTasks.Add(chartPv.UpdateOptionsAsync(true, true, false));
        updateTasks.Add(chartEvAc.UpdateOptionsAsync(true, true, false));
        updateTasks.Add(chartEvDc.UpdateOptionsAsync(true, true, false));
        updateTasks.Add(chartEss.UpdateOptionsAsync(true, true, false));
        // Execute update tasks in parallel
        await Task.WhenAll(updateTasks);

        Console.WriteLine("Forecast chart update. " + DateTime.Now.ToString());
    }

    /// <summary>
    /// Historical points at least 60 s after Now are dropped, and so are forecast points before Now
    /// plus 5 minutes. Example with Now at 10:00: a historical point at 10:00:30 is kept and one at
    /// 10:01 is dropped; a forecast point at 10:02 is dropped and one at 10:05 is kept.
    /// </summary>
    private void ReplaceSinglePointInEmptyList(IPowerForecastPoint item, Boolean isHistorical)
    {
        if (isHistorical && item.TimeStamp - Now.ToUnixTimeSeconds() >= 60)
            return;
        if (!isHistorical && Now.AddMinutes(IntervalMinutes).ToUnixTimeSeconds() > item.TimeStamp)
            return;

        // Converted to the device clock so that it can be compared with the slot timestamps.
        var deviceTime = item.TimeStamp.GetDeviceLocalTime(TimeZone);
        
        // A slot matches when it is within 60 s of the point, so slightly offset timestamps still
        // land. A point with no matching slot changes nothing.
        var i = energyDataGrid.FindIndex(x => (x.DeviceTime - deviceTime).Duration().TotalSeconds < 60);
        if (i >= 0)
        {
            // Values are converted from watts to kilowatts, the unit shown in the tooltip.
            energyDataGrid[i].Power = item.GridPower.WattsToKiloWatts();
            energyDataHome[i].Power = item.HomePower.WattsToKiloWatts();
            energyDataEvDc[i].Power = item.EvDcPower.WattsToKiloWatts();
            energyDataEvAc[i].Power = item.EvAcPower.WattsToKiloWatts();
            energyDataPv[i].Power = item.PvPower.WattsToKiloWatts();
            energyDataEss[i].Power = item.EssPower.WattsToKiloWatts();
        }
    }

    /// <summary>
    /// Draws a line at the current slot (width 2) and a thinner line one day later, then faint
    /// shaded bands that alternate every three hours across the window.
    /// </summary>
    private void SetAnnotationsXAxis(ApexChartOptions<PowerPoint> options)
    {
        options.Annotations = new Annotations
        {
            Xaxis = new List<AnnotationsXAxis>
            {
                new AnnotationsXAxis
                {
                    X = DeviceNow.ToUnixTimeMilliseconds(),
                    StrokeDashArray = 0,
                    BorderWidth = 2,
                    BorderColor = "#81868B",
                    Opacity = 0.5
                },
                new AnnotationsXAxis
                {
                    X = DeviceNow.AddDays(1).ToUnixTimeMilliseconds(),
                    StrokeDashArray = 0,
                    BorderWidth = 1,
                    BorderColor = "#4F565D",
                    Opacity = 0.5
                },
            }
        };
        // Example: with DeviceNow at 10:00, day is 10:00 yesterday. i=1 shades 13:00 to 16:00
        // yesterday and i=3 shades 19:00 to 22:00. The last step, i=15, shades 07:00 to 10:00
        // tomorrow, giving eight bands in all.
        DateTime day = DeviceNow.AddDays(-1);
        for (int i = 1; i <= 16; i += 2)
        {
            options.Annotations.Xaxis.Add(new AnnotationsXAxis
            {
                X = day.AddHours(i * 3).ToUnixTimeMilliseconds(),
                X2 = day.AddHours((i + 1) * 3).ToUnixTimeMilliseconds(),
                FillColor = "white",
                Opacity = 0.016
            });
        }

    }

    /// <summary>
    /// Gradient fill with a hard step at 50%: opacity 0.99 from offset 0 to 50, then 0.69 to 100.
    /// The shared options are applied afterwards.
    /// </summary>
    private void SetAreaOptions(ApexChartOptions<PowerPoint> options, string colorFill)
    {
        options.Fill = new Fill
        {
            Type = ApexCharts.FillType.Gradient,
            Gradient = new FillGradient
            {
                ShadeIntensity = 1,
                ColorStops = new List<FillGradientStops>
                    {
                        new FillGradientStops { Offset = 0, Color = colorFill, Opacity = 0.99 },
                        new FillGradientStops { Offset = 50, Color = colorFill, Opacity = 0.99 },
                        new FillGradientStops { Offset = 50, Color = colorFill, Opacity = 0.69 },
                        new FillGradientStops { Offset = 100, Color = colorFill, Opacity = 0.69 }
                    }
            },

        };
        SetBasicOptions(options);
    }

    /// <summary>
    /// Settings shared by all six charts; the fill and stroke curve are set elsewhere.
    /// </summary>
    private void SetBasicOptions(ApexChartOptions<PowerPoint> options)
    {
        options.Debug = true;
        options.Legend = new Legend
        {
            Show = false
        };
        // Custom HTML tooltip showing date, 12-hour time and value in kW. It reads the x value
        // with UTC getters so the browser's time zone adds no offset. Markers past index 288
        // (24*12), the forecast half, are drawn at half opacity.
        options.Tooltip = new Tooltip
        {
            Enabled = true,
            Style = new TooltipStyle
            {
                FontFamily = "Poppins",
                FontSize = "12px"
            },
            Theme = Mode.Light,
            Custom = @"function({series, seriesIndex, dataPointIndex, w}) {
                const xAxisData = w.globals.seriesX[seriesIndex][dataPointIndex];

                const date = new Date(xAxisData);
                const days = ['Sun', 'Mon', 'Tue', 'Wed', 'Thu', 'Fri', 'Sat'];
                const months = ['Jan', 'Feb', 'Mar', 'Apr', 'May', 'Jun', 'Jul', 'Aug', 'Sep', 'Oct', 'Nov', 'Dec'];
                const dayName = days[date.getUTCDay()];
                const monthName = months[date.getUTCMonth()];
                const day = date.getUTCDate();
                let hours = date.getUTCHours();
                const minutes = date.getUTCMinutes().toString().padStart(2, '0');
                const amPm = hours >= 12 ? 'PM' : 'AM';   hours = hours % 12;   hours = hours ? hours : 12;
                const dateString = `${dayName}, ${monthName} ${day}`;
                const timeString = `${hours}:${minutes} ${amPm}`;

                const markerColor = w.globals.colors[seriesIndex];
                const markerOpacity = 0.5;
                const markerSize = '8px';
                const fontFamily = w.config.tooltip.style.fontFamily;
                const fontSize = w.config.tooltip.style.fontSize;
                const label = w.globals.seriesNames[seriesIndex];
                const yAxisData = series[seriesIndex][dataPointIndex];
                const unit = 'kW';

                var toolTipTemplate = `
                    <div class='apexcharts-tooltip-title' style='font-family: ${fontFamily}; font-size: ${fontSize};'>
                        <span class='date' style='font-weight: 600;'>${dateString}</span>
                        <span class='time' style='justify-self: end' font-weight: 400;>${timeString}</span>
                    </div>
                    <div class='apexcharts-tooltip-series-group apexcharts-active' style='order: ${w.config.tooltip.order}; display: flex; justify-content: space-between;'>
                        <div class='marker-label' style='display: flex; align-items: center;'>
                            <span class='apexcharts-tooltip-marker' style='width:${markerSize}; height:${markerSize}; background-color: ${markerColor}; opacity: ${dataPointIndex > 24*12? markerOpacity : 1}; margin-right: 8px;'></span>
                            <span class='apexcharts-tooltip-text-y-label' style='color: #CDDBE9; font-weight: 600;'>${label}:</span>
                        </div>
                        <div class='apexcharts-tooltip-text' style='font-family: ${fontFamily}; font-size: ${fontSize};'>
                            <div class='apexcharts-tooltip-y-group'>
                                <span class='apexcharts-tooltip-text-y-value' style='font-weight: 400;'>${yAxisData} ${unit}</span>
                            </div>
                        </div>
                    </div>
                `;
                return toolTipTemplate;
            }"
        };
        // The shared Group puts all six charts in the same ApexCharts group.
        options.Chart = new ApexCharts.Chart
        {
            Stacked = false,
            Height = 350,
            Toolbar = new Toolbar
            {
                Show = false
            },
            Zoom = new Zoom
            {
                Enabled = false,
            },
            Group = groupName,
            ParentHeightOffset = 0,
            ForeColor = "#4F565D",
        };
        options.Title = new Title
        {
            OffsetX = 50,
            OffsetY = 26,
            Style = new TitleStyle
            {
                FontFamily = "'Poppins', 'Avenir'",
                FontSize = "18px",
                FontWeight = "600",
                Color = "#E9F3FD"
            }
        };
        options.Grid = new Grid
        {
            BorderColor = "#4F565D"
        };
        options.Yaxis = new List<YAxis>
        {
            new YAxis
            {
                Labels = new YAxisLabels
                {
                    Style = new AxisLabelStyle
                    {
                        Colors = new ApexCharts.Color(new[] {"#E9F3FD"}),
                        FontFamily = "'Poppins', 'Avenir'",
                        FontSize = "13px",
                        FontWeight = "400"

                    },
                    Show = true,
                    MinWidth = 36,
                },
                AxisBorder = new AxisBorder
                {
                    Show = true,
                    Color = "#4F565D",
                    OffsetY = 1,
                    OffsetX = 0
                },
                ForceNiceScale = true,
                ShowAlways = true,
                TickAmount = 2
            }
        };
        // Axis labels are hidden here; each card shows an XLabel under its chart instead.
        options.Xaxis = new XAxis
        {
            Labels = new XAxisLabels
            {
                Show = false,
                Format = "H",
                RotateAlways=true,
                HideOverlappingLabels=false
            },
            AxisTicks = new AxisTicks
            {
                Show = true,
                Color = "#E9F3FD"
            },
            AxisBorder = new AxisBorder
            {
                Show = true,
                Color = "#4F565D",
                OffsetY = 0
            },
            Tooltip = new AxisTooltip
            {
                Enabled = false
            },
        };
        // The last 288 points, one day of 5-minute slots, are drawn dashed as forecast. With 577
        // slots these are the ones after the current slot.
        options.ForecastDataPoints = new ForecastDataPoints
        {
            Count = 288,
            DashArray = 4,
            FillOpacity = 0.6
        };
        // An empty text, so nothing is written on a chart that has no data.
        options.NoData = new NoData { Text = string.Empty };
    }

    /// <summary>
    /// Reacts only to events for this device. Example for the shift loop: if the last slot is 10:00
    /// tomorrow and DeviceNow is 10:10, two shifts are needed.
    /// </summary>
    private async Task UpdateLiveChartSeriesAsync(Guid deviceId)
    {
        if (deviceId != DeviceId) return;
        // Shift the window one slot at a time until it ends one day after the current interval, so
        // updates hours apart leave no gap and repeated updates within 5 minutes do not move it.
        while (energyDataGrid[^1].DeviceTime < DeviceNow.AddDays(1))
        {
            AddNewPoint(energyDataGrid);
            AddNewPoint(energyDataHome);
            AddNewPoint(energyDataEvAc);
            AddNewPoint(energyDataEvDc);
            AddNewPoint(energyDataEss);
            AddNewPoint(energyDataPv);
        }

        // The label is refreshed before the reload so that the re-render below shows the new time.
        xLabelNow = DeviceNow;
        await LoadDataAsync();
        // The event may be raised outside the renderer's context, so the re-render is dispatched
        // through InvokeAsync.
        await InvokeAsync(() =>
        {
            StateHasChanged();
        });
    }
}
