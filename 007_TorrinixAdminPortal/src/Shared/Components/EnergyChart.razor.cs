/*
 * Draws a stacked bar chart of one device's historical energy for the selected period, in kWh. On
 * initialization, LoadDataAsync first builds the chart options. It then fills the shared point
 * lists with zero-valued bars, one per time slot. Next it fetches records from
 * HistoricalDataService and writes each record's value into its matching slot, and finally
 * rescales the Y axis. The positive list is always filled. The negative list, drawn below zero, is
 * filled only for the ESS and Grid tabs. On a mobile or tablet layout, the Day period uses
 * two-hour bars instead of hourly ones, which changes how slots are filled, matched and labeled.
 */
using ApexCharts;

using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services;
using Torrinix.AdminPortal.Utils.Extensions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;

using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components;

[Authorize]
public partial class EnergyChart : SelmelixComponent
{
    /// <summary>
    /// Holds values drawn below the axis as negative kWh (ESS charging, grid export). It stays
    /// empty unless the tab is ESS or Grid.
    /// </summary>
    private readonly List<EnergyPoint> energyDataNeg = [];
    private readonly List<EnergyPoint> energyDataPos = [];
    private ApexChart<EnergyPoint>? chart;
    private ApexChartOptions<EnergyPoint> options = new();

    /// <summary>
    /// Must hold a GUID string, because LoadDataAsync passes it to Guid.Parse, which throws on
    /// anything else, including the empty default.
    /// </summary>
    [Parameter] public string Id { get; set; } = string.Empty;
    [Parameter] public DeviceTabEnum Tab { get; set; }
    [Parameter] public string TimeZone { get; set; } = "America/Toronto";

    /// <summary>
    /// Defaults to Week. Period maps any string that is not one of the four enum names to Day.
    /// </summary>
    private string periodString { get; set; } = PeriodDaysEnum.Week.ToString();
    [Inject] protected IHistoricalDataService HistoricalDataService { get; set; } = null!;
    /// <summary>
    /// Converts the current Unix time into the device's time zone. It is recomputed on every read,
    /// so the slot-filling and tooltip code each take their own "now".
    /// </summary>
    private DateTime DeviceNow => DateTimeOffset.Now.ToUnixTimeSeconds().GetDeviceLocalTime(TimeZone);

    private PeriodDaysEnum Period =>
           periodString switch
           {
               nameof(PeriodDaysEnum.Day) => PeriodDaysEnum.Day,
               nameof(PeriodDaysEnum.Week) => PeriodDaysEnum.Week,
               nameof(PeriodDaysEnum.Month) => PeriodDaysEnum.Month,
               nameof(PeriodDaysEnum.Semester) => PeriodDaysEnum.Semester,
               _ => PeriodDaysEnum.Day,
           };

    /// <summary>
    /// Semester starts on the first of the month five months back, giving six months including the
    /// current one, which matches the six Semester bars in Count.
    /// </summary>
    private DateTime startTime => Period switch
    {
        PeriodDaysEnum.Day => DeviceNow.AddDays(-1).AddHours(-1),
        PeriodDaysEnum.Week => DeviceNow.Date.AddDays(-(int)Period),
        PeriodDaysEnum.Month => DeviceNow.Date.AddDays(-(int)Period).AddDays(1 - (int)DeviceNow.DayOfWeek),
        PeriodDaysEnum.Semester => new DateTime(DeviceNow.Year, DeviceNow.Month, 1).AddMonths(-5),
        _ => DeviceNow.AddDays(-1),
    };

    private string XAxisTitle => periodString switch
    {
        nameof(PeriodDaysEnum.Day) => Loc["hours"],
        nameof(PeriodDaysEnum.Week) => Loc["days"],
        nameof(PeriodDaysEnum.Month) => Loc["weeks"],
        nameof(PeriodDaysEnum.Semester) => Loc["months"],
        _ => Loc["time"]
    };

    /// <summary>
    /// For Day, a midnight bar shows its date and any other bar shows its hour; for example,
    /// midnight on March 5 becomes "3/5" and 15:00 becomes "3PM".
    /// </summary>
    public string XFormatter(DateTime dateTime) => Period switch
    {
        PeriodDaysEnum.Day => dateTime.ToString(dateTime.Hour == 0 ? "M/d" : "htt"),
        PeriodDaysEnum.Week => dateTime.ToString("M/d"),
        PeriodDaysEnum.Month => dateTime.ToString("M/d"),
        PeriodDaysEnum.Semester => dateTime.ToString("MMM"),
        _ => dateTime.ToString("h tt"),
    };

    protected override async Task OnInitializedAsync()
    {
        await LoadDataAsync();
    }

    /// <summary>
    /// Converts the record's start time to device time and picks the tab's fields, converting watts
    /// to kilowatts. ESS charging and Grid export are negated to go into the negative list. Grid
    /// values pass through Math.Abs first, so their side of the axis does not depend on the stored
    /// sign. AmpCt and any other tab add nothing.
    /// </summary>
    private void AddSinglePoint(IEnergyProductionDataPoint item)
    {
        var time = item.StartDate.GetDeviceLocalTime(TimeZone);
        switch (Tab)
        {
            case DeviceTabEnum.PV:
                ReplaceSinglePointInEmptyList(new EnergyPoint(time, item.PvIn.WattsToKiloWatts()), isPos: true);
                break;

            case DeviceTabEnum.ESS:
                ReplaceSinglePointInEmptyList(new EnergyPoint(time, item.EssOut.WattsToKiloWatts()), isPos: true);
                ReplaceSinglePointInEmptyList(new EnergyPoint(time, item.EssIn.WattsToKiloWatts() * -1), isPos: false);
                break;

            case DeviceTabEnum.Home:
                ReplaceSinglePointInEmptyList(new EnergyPoint(time, item.HomeOut.WattsToKiloWatts()), isPos: true);
                break;

            case DeviceTabEnum.Grid:
                ReplaceSinglePointInEmptyList(new EnergyPoint(time, Math.Abs(item.GridIn.WattsToKiloWatts())), isPos: true);
                ReplaceSinglePointInEmptyList(new EnergyPoint(time, Math.Abs(item.GridOut.WattsToKiloWatts()) * -1), isPos: false);
                break;

            case DeviceTabEnum.AmpCt:
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Number of bars per period; Month shows the last ten weeks.
    /// </summary>
    private int Count(PeriodDaysEnum periodDays) =>
        periodDays switch
        {
            PeriodDaysEnum.Day => 24,
            PeriodDaysEnum.Week => 7,
            PeriodDaysEnum.Month => 10,
            PeriodDaysEnum.Semester => 6,
            _ => 0,
        };

    /// <summary>
    /// On mobile, only even i values add a bar, and each is shifted back by DeviceNow.Hour % 2 so
    /// bars start on even hours. At 15:xx, i=0 gives 14:xx and i=2 gives 12:xx, so 12 bars cover
    /// the day. On desktop, 24 hourly bars run back from now. Minutes are kept, but matching only
    /// compares day, month and hour.
    /// </summary>
    private void FillDayEmptyData(List<EnergyPoint> energyData, int i)
    {
        if (ScreenType.IsMobileTabletLayout())
        {
            if (i % 2 == 0) { energyData.Add(new EnergyPoint(DeviceNow.AddHours(-i - DeviceNow.Hour % 2), decimal.Zero)); }
        }
        else
        {
            energyData.Add(new EnergyPoint(DeviceNow.AddHours(-i), decimal.Zero));
        }
    }

    /// <summary>
    /// Each loop counts down, so slots are added oldest first: Day hours, Week as seven days ending
    /// today, Month as ten Mondays ending this week's Monday, Semester as six months ending this
    /// month.
    /// </summary>
    private void FillEmptyData(List<EnergyPoint> energyData)
    {
        var count = Count(Period);
        switch (Period)
        {
            case PeriodDaysEnum.Day:
                for (var i = count - 1; i >= 0; i--)
                {
                    FillDayEmptyData(energyData, i);
                }
                break;

            case PeriodDaysEnum.Week:
                for (var i = count - 1; i >= 0; i--)
                {
                    energyData.Add(new EnergyPoint(DeviceNow.AddDays(-i), decimal.Zero));
                }
                break;

            case PeriodDaysEnum.Month:
                var monday = DeviceNow.MondayOfWeek();
                for (var i = count - 1; i >= 0; i--)
                {
                    energyData.Add(new EnergyPoint(monday.AddDays(-i * 7), decimal.Zero));
                }
                break;

            case PeriodDaysEnum.Semester:
                for (var i = count - 1; i >= 0; i--)
                {
                    energyData.Add(new EnergyPoint(DeviceNow.AddMonths(-i), decimal.Zero));
                }
                break;
        }
    }

    /// <summary>
    /// Returns a JavaScript label function that rounds tick values to one decimal; for example,
    /// 2.46 becomes 2.5. The $$ raw string leaves the braces literal.
    /// </summary>
    private string GetYFormatter() =>
   $$"""
    function(value, opts) {
                        return Math.round(value * 10)/10;
                        }
    """;

    /// <summary>
    /// Clearing before refilling keeps repeated loads from appending a second set of slots.
    /// </summary>
    private void InitializeDataPoints()
    {
        energyDataPos.Clear();
        energyDataNeg.Clear();

        FillEmptyData(energyDataPos);
        if (Tab is DeviceTabEnum.ESS or DeviceTabEnum.Grid)
        {
            FillEmptyData(energyDataNeg);
        }
    }

    /// <summary>
    /// SetChartOptions must run first: it resets the Y axis to 0–8, and the scaling step below then
    /// overrides that default.
    /// </summary>
    private async Task LoadDataAsync()
    {
        SetChartOptions();
        InitializeDataPoints();

        if (!string.IsNullOrEmpty(periodString))
        {
            var result = await HistoricalDataService.GetEnergyProductionAsync(Guid.Parse(Id), Period);
            foreach (var item in result)
            {
                AddSinglePoint(item);
            }

            if (Tab is DeviceTabEnum.ESS or DeviceTabEnum.Grid)
            {
                // Both maxima are magnitudes; the most negative value is flipped, so a minimum of
                // -3.2 gives 3.2.
                var positiveMax = energyDataPos.Any() ? energyDataPos.Max(x => x.Energy) : decimal.Zero;
                var negativeMax = energyDataNeg.Any() ? energyDataNeg.Min(x => x.Energy) * -1 : decimal.Zero;
                ReSetYaxis(positiveMax, negativeMax);
            }
            else
            {
                // Single-sided tabs keep the floor at zero and let the top of the axis scale to
                // the data.
                if (options?.Yaxis?.Any() == true)
                {
                    options.Yaxis.First().Max = null;
                    options.Yaxis.First().Min = 0;
                }
            }

            // The update is skipped while the chart reference is unset or has no series yet.
            if (chart?.Series?.Any() == true)
            {
                await chart.UpdateOptionsAsync(true, true, true);
            }
        }
    }

    /// <summary>
    /// Colors positive bars lighter and zero or negative bars darker. It also sets Extra, which the
    /// tooltip's X formatter shows instead of the category label. On mobile, a Day bar reads like
    /// "Mar 5, 2 PM to 4 PM", and ends in "now" once the end passes DeviceNow. Semester sets no
    /// Extra, so its tooltip falls back to the plain label.
    /// </summary>
    private void PointMutator(IDataPoint<EnergyPoint> point)
    {
        // The interface is cast through object to the concrete DataPoint so that FillColor and
        // Extra can be set.
        var p = (DataPoint<EnergyPoint>) (object) point;
        p.FillColor = (p.Y ?? 0) > 0
            ? "#0475B9"
            : "#14406C";

        var time = p.Items.FirstOrDefault()?.DeviceTime;
        if (!time.HasValue) { return; }

        switch (Period)
        {
            case PeriodDaysEnum.Day:
                var twoHourBarEnd = time.Value.AddHours(2);
                p.Extra = !ScreenType.IsMobileTabletLayout()
                    ? time.Value.ToString("MMM d, h tt")
                    : $"{time.Value.ToString("MMM d, h tt")} to {(twoHourBarEnd < DeviceNow ? twoHourBarEnd.ToString("h tt") : "now")}";
                break;

            case PeriodDaysEnum.Week:
                p.Extra = time.Value.ToString("ddd, MMM d");
                break;

            case PeriodDaysEnum.Month:
                var weekBarEnd = time.Value.AddDays(7);
                p.Extra = $"{Loc["monday"]}, {time.Value.ToString("MMM d")} to {(weekBarEnd < DeviceNow ? weekBarEnd.ToString("MMM d") : "now")}";
                break;
        }
    }

    /// <summary>
    /// An index of -1 means no slot matched, so the record is dropped. On mobile Day, two hourly
    /// records share one two-hour bar and are summed. Everywhere else the value overwrites, so of
    /// two records for the same slot, the last one wins.
    /// </summary>
    private void ReplaceData(bool isPos, int index, decimal energy)
    {
        if (index == -1) { return; }
        if (isPos)
        {
            if (Period == PeriodDaysEnum.Day && ScreenType.IsMobileTabletLayout())
                energyDataPos[index].Energy += energy;
            else
                energyDataPos[index].Energy = energy;
        }
        else
        {
            if (Period == PeriodDaysEnum.Day && ScreenType.IsMobileTabletLayout())
                energyDataNeg[index].Energy += energy;
            else
                energyDataNeg[index].Energy = energy;
        }
    }

    /// <summary>
    /// Builds a period-specific slot match and writes the point into the first matching slot. On
    /// mobile Day the hour is rounded down to even, so 15 matches the 14:00 bar. Week compares day
    /// and month, and Semester compares the month only; neither checks the year.
    /// </summary>
    private void ReplaceSinglePointInEmptyList(EnergyPoint energyPoint, bool isPos)
    {
        var index = -1;
        Predicate<EnergyPoint>? predicate = null;

        switch (Period)
        {
            case PeriodDaysEnum.Day:
                if (ScreenType.IsMobileTabletLayout())
                {
                    predicate = e => e.DeviceTime.Day == energyPoint.DeviceTime.Day && e.DeviceTime.Month == energyPoint.DeviceTime.Month && e.DeviceTime.Hour == (energyPoint.DeviceTime.Hour / 2) * 2;
                }
                else
                {
                    predicate = e => e.DeviceTime.Day == energyPoint.DeviceTime.Day && e.DeviceTime.Month == energyPoint.DeviceTime.Month && e.DeviceTime.Hour == energyPoint.DeviceTime.Hour;
                }
                break;

            case PeriodDaysEnum.Week:
                predicate = e => e.DeviceTime.Day == energyPoint.DeviceTime.Day && e.DeviceTime.Month == energyPoint.DeviceTime.Month;
                break;

            case PeriodDaysEnum.Month:
                predicate = e => e.DeviceTime.MondayOfWeek() == energyPoint.DeviceTime.MondayOfWeek();
                break;

            case PeriodDaysEnum.Semester:
                predicate = e => e.DeviceTime.Month == energyPoint.DeviceTime.Month;
                break;
        }

        if (predicate is not null)
        {
            index = isPos
              ? energyDataPos.FindIndex(predicate)
              : energyDataNeg.FindIndex(predicate);
            ReplaceData(isPos, index, energyPoint.Energy);
        }
    }

    /// <summary>
    /// Both arguments are magnitudes. With no negative data, the axis floor is 0 and the top is
    /// fixed at 8 only when both are zero; with no positive data, the top is 0 and the bottom
    /// scales freely.
    /// </summary>
    private void ReSetYaxis(decimal positiveMax, decimal negativeMax)
    {
        if (options?.Yaxis?.Any() != true) { return; }
        if (negativeMax == decimal.Zero)
        {
            options.Yaxis.First().Min = 0;
            options.Yaxis.First().Max = positiveMax == decimal.Zero
                ? 8
                : null;
            options.Yaxis[0].TickAmount = 4;
            return;
        }

        if (positiveMax == decimal.Zero)
        {
            options.Yaxis.First().Min = null;
            options.Yaxis.First().Max = 0;
            options.Yaxis[0].TickAmount = 4;
            return;
        }

        // The ratio of the larger side to the smaller, rounded, sets how much of the axis the
        // smaller side gets. For example, positive 7.3 and negative 2.1 give 3.48, which rounds to
        // 3. The larger side then gets ceil(7.3) = 8 and the smaller 8/3×2 ≈ 5.33, with five
        // ticks.
        var maxPositive = Math.Max(positiveMax, negativeMax);
        var minPositive = Math.Min(positiveMax, negativeMax);

        var times = minPositive == decimal.Zero
            ? decimal.Zero
            : Math.Round(maxPositive / minPositive);

        decimal axisPos;
        decimal axisNeg;

        if (times == 1)
        {
            axisPos = Math.Ceiling(maxPositive);
            axisNeg = axisPos;
            options.Yaxis[0].TickAmount = 4;
        }
        else if (times == 2 || times == 3)
        {
            axisPos = Math.Ceiling(maxPositive);
            axisNeg = axisPos / 3 * 2;
            options.Yaxis[0].TickAmount = 5;
        }
        else if (times == 4)
        {
            axisPos = Math.Ceiling(maxPositive);
            axisNeg = axisPos / 4;
            options.Yaxis[0].TickAmount = 5;
        }
        else
        {
            axisPos = Math.Ceiling(maxPositive);
            axisNeg = axisPos / 5;
            options.Yaxis[0].TickAmount = 6;
        }

        // Swaps the two bounds through a multiply and two divides, so the larger bound stays on
        // the larger side. With positive 2.1 and negative 7.3, the 8 and 5.33 from above become a
        // top of 5.33 and a bottom of -8.
        if (positiveMax < negativeMax)
        {
            axisPos *= axisNeg;
            axisNeg = axisPos / axisNeg;
            axisPos /= axisNeg;
        }
        options.Yaxis.First().Max = axisPos;
        // Min is stored negated so the smaller-side bound sits below zero.
        options.Yaxis.First().Min = axisNeg * -1;
    }

    /// <summary>
    /// Rebuilds the options from defaults on each load. The X axis title follows the current
    /// period. The mobile or tablet layout gives smaller bar corners, 7 X ticks instead of 24, and
    /// hidden overlapping labels. Stacking puts the positive and negative series in the same
    /// columns.
    /// </summary>
    private void SetChartOptions()
    {
        options.Legend = new Legend() { Show = false };
        options.PlotOptions = new PlotOptions()
        {
            Bar = new PlotOptionsBar()
            {
                ColumnWidth = "30%",
                BorderRadius = ScreenType.IsMobileTabletLayout() ? 2 : 6,
                BorderRadiusApplication = BorderRadiusApplication.End,
                BorderRadiusWhenStacked = BorderRadiusWhenStacked.All
            },
        };

        options.Yaxis =
        [
            new()
                {
                    Title = new AxisTitle
                    {
                        Text = "kWh",
                        Style = new AxisTitleStyle
                        {
                            CssClass = "apexcharts-yaxis-label",
                        },
                        OffsetX = Tab == DeviceTabEnum.PV ? 4 : 8,
                    },
                    Labels = new YAxisLabels
                    {
                        Formatter = GetYFormatter(),
                        Style = new AxisLabelStyle() { CssClass = "apexcharts-yaxis-label" },
                        OffsetX = 10,
                        OffsetY = -3,
                    },
                    TickAmount = 4,
                    Min = 0,
                    Max = 8,
                    ForceNiceScale = true,
                }
        ];

        options.Xaxis = new()
        {
            Title = new AxisTitle
            {
                Text = XAxisTitle,
                Style = new AxisTitleStyle
                {
                    CssClass = "apexcharts-xaxis-label",
                },
                OffsetY = -16,
            },
            Type = XAxisType.Category,
            Labels = new XAxisLabels
            {
                HideOverlappingLabels = ScreenType.IsMobileTabletLayout(),
                RotateAlways = false,
                Rotate = 0,
                Style = new AxisLabelStyle
                {
                    CssClass = "apexcharts-xaxis-label",
                },
            },
            TickAmount = ScreenType.IsMobileTabletLayout() ? 7 : 24,
        };

        // The X formatter reads the Extra text that PointMutator stored on the hovered point, and
        // falls back to the category value when none is set.
        options.Tooltip = new Tooltip()
        {
            X = new TooltipX()
            {
                Formatter = """
                function(value, opts) {
                    if (value === undefined) {return '';}
                    let extra =  opts.w.config.series[opts.seriesIndex].data[opts.dataPointIndex].extra;
                    if (extra === undefined) {return value;}
                    return extra}
                """
            },
            Y = new TooltipY()
            {
                Formatter = """
                function (value) {
                    return value + ' kWh';}
                """
            },
            Style = new TooltipStyle()
            {
                FontFamily = "Poppins",
                FontSize = "12px",
            }
        };

        options.Chart.Toolbar = new Toolbar { Show = false };
        options.Chart.Zoom = new Zoom() { Enabled = false };
        options.Chart.Stacked = true;
    }
}
