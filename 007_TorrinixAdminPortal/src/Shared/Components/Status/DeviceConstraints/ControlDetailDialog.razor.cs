/*
 * Builds a read-only detail dialog for a device control, with its text details in a narrow column
 * and one line chart per parameter and per non-empty curve in a wide column. BuildRenderTree wraps
 * everything in a MudDialog, and RenderDialogContent splits the grid between RenderDetails and
 * RenderChartPaper. Every chart gets a running count that picks its colour and chip style through
 * GetIndex, and GetChartOptions turns that count and the chart kind into axis, tooltip and colour
 * settings. Until a chart reports OnAnimationEnd, a blur overlay and spinner cover the charts, and
 * the type chips and time labels are held back.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using ApexCharts;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.DialogParameters;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Shared.Components.Dialogs;
using Torrinix.AdminPortal.Utils.Extensions;

namespace Torrinix.AdminPortal.Shared.Components.Status.DeviceConstraints
{
    public class ControlDetailDialog : SelmelixDialog<ControlDialogParameters>
    {
        /// <summary>
        /// Starts false, so the loading overlay shows and chips and time labels are hidden. It
        /// becomes true on the first OnAnimationEnd from any chart, and nothing in this class sets
        /// it back.
        /// </summary>
        private bool isDataCompleted = false;

        /// <summary>
        /// Palette for the chart lines. GetIndex always yields 0 to 3, so GetRange(index, 1) in
        /// GetChartOptions stays inside these four entries.
        /// </summary>
        private static List<string> chartColor = new()
        {
            "#0E69A4",
            "#4E9BC8",
            "#218AEE",
            "#0D375F",
        };

        /// <summary>
        /// Used as the x value of time curves. Those x values are seconds since the Unix epoch, as
        /// the end point added in GetCurveValues shows. The result is Unix milliseconds after the
        /// shift to the dialog's time zone.
        /// </summary>
        public long GetDeviceTime(long dateTime)
        {
            return dateTime.GetDeviceLocalTime(DialogParameters!.TimeZone).ToUnixTimeMilliseconds();
        }

        /// <summary>
        /// Returns JavaScript source that ApexCharts runs to format y-axis labels. With showUnit, a
        /// label whose second argument equals 0 comes back as the value paired with 'kWh'. Every
        /// other label is rounded to two decimals, so 1.2345 shows as 1.23.
        /// </summary>
        public string GetYFormatter(bool showUnit = true)
        {
            return showUnit
                ? @"function(value, opts) {
                       if(opts == 0) {return [value,'kWh'];}

                       return Math.round(value * 100)/100;
                        }"
                : @"function(value, opts) {
                       return Math.round(value * 100)/100;
                        }";
        }

        /// <summary>
        /// Builds the chart options shared by parameter and curve charts. count picks the single
        /// line colour, for example count 6 gives index 1 and so "#4E9BC8". isXAxisTime hides the
        /// built-in x labels and ticks, because RenderTimeXLabel draws its own below the chart.
        /// isCurve pins the y minimum at 0 and turns tooltips on. Parameter charts pass false for
        /// it, so they get neither.
        /// </summary>
        private ApexChartOptions<T> GetChartOptions<T>(string yTitle, int count,  string xTitle = "" , bool showUnit = true, bool isXAxisTime =false, bool isCurve = true, decimal?max = null) where T : class
        {
            var chartOptions = new ApexChartOptions<T>
            {
                Legend = new Legend { Show = false },
                Yaxis = new List<YAxis>()
                {
                    new()
                    {
                        // OffsetX nudges the title against the thick left axis border set a few
                        // lines below.
                        Title = new AxisTitle {
                            Text = yTitle,
                            Style = new AxisTitleStyle{Color = "#000000", FontFamily = "'Poppins', 'Avenir'", FontSize = "16px", FontWeight = "600"},
                            OffsetX = -2
                        },
                        Labels = new YAxisLabels
                        {
                            Formatter = GetYFormatter(showUnit),
                            Style = new AxisLabelStyle
                            {
                                Colors = new ApexCharts.Color("#737685;"),
                                FontFamily = "'Poppins', 'Avenir'",
                                FontSize = "14px",
                                FontWeight = "500"
                            },
                            OffsetX = -6,
                            OffsetY = -8
                        },
                        AxisBorder = new(){Show = true, Color = "#A3AAB1", Width = 3, OffsetX = 2},
                        Max = max,
                        Min = isCurve ? 0 : null
                    }
                },
                Xaxis = new XAxis
                {
                    Title = new AxisTitle
                    {
                        Text = xTitle,
                        OffsetY = 4,
                        Style = new AxisTitleStyle { Color = "#000000", FontFamily = "'Poppins', 'Avenir'", FontSize = "16px", FontWeight = "600"}
                    },
                    Labels = new XAxisLabels
                    {
                        Show = !isXAxisTime,
                        RotateAlways = false,
                        HideOverlappingLabels = false
                    },
                    AxisBorder = new AxisBorder
                    {
                        Show = true,
                        Color = "#A3AAB1",
                        Height = 3
                    },
                    AxisTicks = new AxisTicks
                    {
                        Show = !isXAxisTime,
                        Color = "#4F565D"
                    },
                    Tooltip =new AxisTooltip {Enabled = false}
                },
                Tooltip = new Tooltip
                {
                    Enabled = isCurve,
                    Y = new TooltipY
                    {
                        Formatter = @"function (value) {
                    return  value + ' kWh';}"
                    },
                    X = new TooltipX
                    {
                        Formatter = isXAxisTime ? @"function(value) {
                var currentPoint = new Date(value);
                var months = ['Jan','Feb','Mar','Apr','May','Jun','Jul','Aug','Sep','Oct','Nov','Dec'];
                var month = months[currentPoint.getUTCMonth()];
                var date = currentPoint.getUTCDate();
                var hour = currentPoint.getUTCHours();
                var min = String(currentPoint.getUTCMinutes()).padStart(2, '0');
                var label = date + ' ' + month + ' ' + hour + ':' + min;
                return label; }" : "function(value) { return '" + xTitle +
                    @"' + ' : <strong>' + value + '</strong>'; }"
                    }
                },
                Stroke = new Stroke { Curve = ApexCharts.Curve.Straight }
            };
            // Turns off the toolbar and zoom so the dialog charts stay static. ParentHeightOffset
            // 0 keeps the chart height equal to the value from GetHeight.
            chartOptions.Chart.Toolbar = new Toolbar { Show = false };
            chartOptions.Chart.Zoom = new Zoom { Enabled = false };
            chartOptions.Chart.ParentHeightOffset = 0;
            var index = GetIndex(count);
            chartOptions.Colors = chartColor.GetRange(index, 1);

            return chartOptions;
        }

        /// <summary>
        /// Creates one parameter point, moving the UTC date into the dialog's time zone before it
        /// is plotted.
        /// </summary>
        private ControlParameter GetControlParameter(DateTime date, decimal value)
        {
            return new ControlParameter
            {
                EventDate = date.GetDeviceLocalTime(DialogParameters!.TimeZone),
                Value = value
            };
        }

        /// <summary>
        /// Sorts points by x so the straight line is drawn left to right. For time curves it then
        /// repeats the last y value at the control's end time, given in whole seconds since the
        /// Unix epoch, so the line runs on to the end of the control. For example, the points (100,
        /// 5) and (40, 3) become (40, 3), (100, 5) and then (end, 5). Indexing valueCount - 1 needs
        /// at least one value, which the filter in RenderChartPaper ensures.
        /// </summary>
        private List<ICurveValue> GetCurveValues(ICurve curve)
        {
            var curveValues = curve.CurveValues.OrderBy(t => t.XValue).ToList();
            if (curve.XFactor == XFactor.Time)
            {
                var valueCount = curveValues.Count;
                var endPoint = new CurveValue((int)DialogParameters!.Control.EndDateUtcUi.Subtract(DateTime.UnixEpoch).TotalSeconds, curveValues[valueCount - 1].YValue);
                curveValues.Add(endPoint);
            }

            return curveValues;
        }

        /// <summary>
        /// The sum is compared with 1 before the conditional runs. A control with exactly one
        /// parameter or curve gets a 600 px chart, and any other total gets 440 px. For example,
        /// one parameter plus one curve sums to 2 and gives 440. Curves with no values still count
        /// here, even though RenderChartPaper does not draw them.
        /// </summary>
        private int GetHeight()
        {
            return DialogParameters!.Control.Parameters.Count() + DialogParameters!.Control.Curves.Count() != 1 ? 440 : 600;
        }

        /// <summary>
        /// Maps a 1-based chart count onto the four palette slots: 1→0, 2→1, 3→2, 4→3, 5→0. A
        /// remainder of zero or less, as for 4, 8, 0 or negative counts, goes to slot 3, so the
        /// result never leaves 0 to 3.
        /// </summary>
        private int GetIndex(int count)
        {
            return (count % 4) <= 0 ? 3 : (count % 4) - 1;
        }

        /// <summary>
        /// Turns a parameter into a flat line from control start to control end. The text value is
        /// parsed with the invariant culture, divided by 1000 and rounded to two places, so "2500"
        /// gives 2.5. Text that does not parse plots as 0.
        /// </summary>
        private List<ControlParameter> GetParameterData(IParameter para)
        {
            var value = 0.00M;
            if (decimal.TryParse(para.Value, System.Globalization.CultureInfo.InvariantCulture, out var paraValue))
            {
                value = Math.Round(paraValue / 1000, 2);
            }

            var startPoint = GetControlParameter(DialogParameters!.Control.StartDateUtcUi, value);
            var endPoint = GetControlParameter(DialogParameters!.Control.EndDateUtcUi, value);

            return new List<ControlParameter> { startPoint, endPoint };
        }

        /// <summary>
        /// Every chart points its OnAnimationEnd here. An EventCallback created with this component
        /// as receiver re-renders it, which removes the overlay and adds the chips and time labels.
        /// </summary>
        private void OnAnimationEnd()
        {
            isDataCompleted = true;
        }

        /// <summary>
        /// Energy and power curves are the ones drawn in kWh units, with y values divided by 1000
        /// and the unit shown on the y labels.
        /// </summary>
        private static bool IsEnergyCurve(ICurve curve)
        {
            return curve.YFactor == YFactor.Energy || curve.YFactor == YFactor.Power;
        }

        /// <summary>
        /// The outer div hides vertical overflow, and the MudDialog gets size caps and its content
        /// through the DialogContent fragment.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "control-detail");
            builder.AddAttribute(2, "style", "overflow-y: hidden;");
            builder.OpenComponent<MudDialog>(3);
            builder.AddAttribute(4, "Style", "max-width: 1662px !important; max-height : 800px !important");
            builder.AddAttribute(5, "Class", "control-detail-dialog");
            builder.AddAttribute(6, "TitleClass", "control-detail-title");
            builder.AddAttribute(7, "DialogContent", (RenderFragment)RenderDialogContent);
            builder.CloseComponent();
            builder.CloseElement();
        }

        /// <summary>
        /// At md width and above, details take 3 of 12 columns and charts take 9. At xs both stack
        /// at full width.
        /// </summary>
        private void RenderDialogContent(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudContainer>(0);
            builder.AddAttribute(1, "Class", "dialog-content mx-0 px-0");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(containerBuilder =>
            {
                containerBuilder.OpenComponent<MudGrid>(0);
                containerBuilder.AddAttribute(1, "ChildContent", (RenderFragment)(gridBuilder =>
                {
                    gridBuilder.OpenComponent<MudItem>(0);
                    gridBuilder.AddAttribute(1, "md", 3);
                    gridBuilder.AddAttribute(2, "xs", 12);
                    gridBuilder.AddAttribute(3, "Class", "px-6");
                    gridBuilder.AddAttribute(4, "ChildContent", (RenderFragment)RenderDetails);
                    gridBuilder.CloseComponent();

                    gridBuilder.OpenComponent<MudItem>(5);
                    gridBuilder.AddAttribute(6, "md", 9);
                    gridBuilder.AddAttribute(7, "xs", 12);
                    gridBuilder.AddAttribute(8, "Class", "pb-6");
                    gridBuilder.AddAttribute(9, "ChildContent", (RenderFragment)RenderChartPaper);
                    gridBuilder.CloseComponent();
                }));
                containerBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Lays out provider, start date, end date, duration and status. The MudFlexBreak items
        /// force new rows between the groups.
        /// </summary>
        private void RenderDetails(RenderTreeBuilder builder)
        {
            var control = DialogParameters!.Control;
            var timeZone = DialogParameters!.TimeZone;

            builder.OpenComponent<MudGrid>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(gridBuilder =>
            {
                gridBuilder.OpenComponent<MudItem>(0);
                gridBuilder.AddAttribute(1, "md", 12);
                gridBuilder.AddAttribute(2, "ChildContent", (RenderFragment)(itemBuilder =>
                {
                    itemBuilder.OpenComponent<LabelValue>(0);
                    itemBuilder.AddAttribute(1, "Label", (string)Loc["common.provider"]);
                    itemBuilder.AddAttribute(2, "Value", control.Description);
                    itemBuilder.AddAttribute(3, "Style", "align-items : flex-start");
                    itemBuilder.CloseComponent();
                }));
                gridBuilder.CloseComponent();

                gridBuilder.OpenComponent<MudFlexBreak>(3);
                gridBuilder.CloseComponent();

                gridBuilder.OpenComponent<MudItem>(4);
                gridBuilder.AddAttribute(5, "md", 6);
                gridBuilder.AddAttribute(6, "Class", "d-flex flex-column flex-grow-1 align-start");
                gridBuilder.AddAttribute(7, "ChildContent", (RenderFragment)(itemBuilder =>
                {
                    RenderControlLabel(itemBuilder, (string)Loc["common.startDate"]);
                    itemBuilder.OpenComponent<DateTimeWithTimeZone>(0);
                    itemBuilder.AddAttribute(1, "InitialDateTimeUtc", (DateTime?)control.StartDateUtcUi);
                    itemBuilder.AddAttribute(2, "TimeZone", timeZone);
                    itemBuilder.CloseComponent();
                }));
                gridBuilder.CloseComponent();

                gridBuilder.OpenComponent<MudItem>(8);
                gridBuilder.AddAttribute(9, "md", 6);
                gridBuilder.AddAttribute(10, "Class", "d-flex flex-column flex-grow-1 align-start");
                gridBuilder.AddAttribute(11, "ChildContent", (RenderFragment)(itemBuilder =>
                {
                    RenderControlLabel(itemBuilder, (string)Loc["common.endDate"]);
                    // A control set to continue by default has no real end, so a localized text
                    // replaces the end date. The two branches use different sequence numbers so
                    // Blazor's diff treats a switch between them as a replacement.
                    if (control.IsDefaultContinue)
                    {
                        itemBuilder.OpenComponent<MudText>(0);
                        itemBuilder.AddAttribute(1, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(0, (string)Loc["runningContinuous"])));
                        itemBuilder.CloseComponent();
                    }
                    else
                    {
                        itemBuilder.OpenComponent<DateTimeWithTimeZone>(2);
                        itemBuilder.AddAttribute(3, "InitialDateTimeUtc", (DateTime?)control.EndDateUtcUi);
                        itemBuilder.AddAttribute(4, "TimeZone", timeZone);
                        itemBuilder.CloseComponent();
                    }
                }));
                gridBuilder.CloseComponent();

                gridBuilder.OpenComponent<MudFlexBreak>(12);
                gridBuilder.CloseComponent();

                gridBuilder.OpenComponent<MudItem>(13);
                gridBuilder.AddAttribute(14, "md", 6);
                gridBuilder.AddAttribute(15, "xs", 6);
                gridBuilder.AddAttribute(16, "Class", "d-flex flex-column flex-grow-1 align-start");
                gridBuilder.AddAttribute(17, "ChildContent", (RenderFragment)(itemBuilder =>
                {
                    RenderControlLabel(itemBuilder, (string)Loc["duration"]);
                    // Duration is read as seconds, so 5400 becomes a 1.5 hour TimeSpan before
                    // formatting. A continuous control shows "-".
                    var duration = control.IsDefaultContinue ? "-" : TimeSpan.FromSeconds(control.Duration).GetDurationString();
                    itemBuilder.OpenComponent<MudText>(0);
                    itemBuilder.AddAttribute(1, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(0, duration)));
                    itemBuilder.CloseComponent();
                }));
                gridBuilder.CloseComponent();

                gridBuilder.OpenComponent<MudItem>(18);
                gridBuilder.AddAttribute(19, "md", 6);
                gridBuilder.AddAttribute(20, "xs", 6);
                gridBuilder.AddAttribute(21, "Class", "d-flex flex-column flex-grow-1 align-start");
                gridBuilder.AddAttribute(22, "ChildContent", (RenderFragment)(itemBuilder =>
                {
                    itemBuilder.OpenComponent<LabelValue>(0);
                    itemBuilder.AddAttribute(1, "Label", (string)Loc["status"]);
                    // The localization key is built from the status value, so each status needs
                    // its own "control.status." entry.
                    itemBuilder.AddAttribute(2, "Value", (string)Loc[$"control.status.{control.Status}"]);
                    itemBuilder.AddAttribute(3, "Style", "align-items : flex-start");
                    itemBuilder.CloseComponent();
                }));
                gridBuilder.CloseComponent();

                gridBuilder.OpenComponent<MudFlexBreak>(23);
                gridBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// The region lets this helper reuse sequence numbers 0 to 2 inside any caller's builder
        /// without clashing with the caller's own numbers.
        /// </summary>
        private static void RenderControlLabel(RenderTreeBuilder builder, string text)
        {
            builder.OpenRegion(100);
            builder.OpenComponent<MudText>(0);
            builder.AddAttribute(1, "Class", "control-label");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(0, text)));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        private void RenderChartPaper(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudPaper>(0);
            builder.AddAttribute(1, "Class", "chart-container");
            builder.AddAttribute(2, "Elevation", 0);
            builder.AddAttribute(3, "Outlined", true);
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(paperBuilder =>
            {
                paperBuilder.OpenElement(0, "div");
                paperBuilder.AddAttribute(1, "class", "chart-container-div");
                // The blur overlay and spinner are drawn on top of the charts, which are still
                // rendered beneath them so their animation can run and fire OnAnimationEnd.
                if (!isDataCompleted)
                {
                    paperBuilder.AddMarkupContent(2, "<div class=\"dialog-loading-blur\"></div>");
                    paperBuilder.OpenComponent<LoadingSpinner>(3);
                    paperBuilder.CloseComponent();
                }

                paperBuilder.OpenElement(4, "div");
                paperBuilder.AddAttribute(5, "class", "charts");

                // One counter runs across parameters and then curves, so colours continue between
                // the two groups. With two parameters, the first curve is count 3 and so palette
                // slot 2.
                var count = 0;
                foreach (var para in DialogParameters!.Control.Parameters)
                {
                    count++;
                    // Each loop pass opens a region so the chart helpers can restart their own
                    // sequence numbers on every item.
                    paperBuilder.OpenRegion(6);
                    RenderParameterChart(paperBuilder, para, count);
                    paperBuilder.CloseRegion();
                }

                // Curves with null or empty values are skipped. GetCurveValues and the y maximum
                // in RenderCurveChart depend on this filter.
                foreach (var curve in DialogParameters!.Control.Curves.Where(c => c.CurveValues?.Any() ?? false))
                {
                    count++;
                    paperBuilder.OpenRegion(7);
                    RenderCurveChart(paperBuilder, curve, count);
                    paperBuilder.CloseRegion();
                }

                paperBuilder.CloseElement();
                paperBuilder.CloseElement();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Label chip shown above a chart in place of the hidden legend. The marker span's class
        /// ends with the same GetIndex slot as the chart colour, so chip and line share a slot from
        /// 0 to 3.
        /// </summary>
        private void RenderTypeChip(RenderTreeBuilder builder, string label, int index)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex justify-end mt-2 mr-6");
            builder.OpenComponent<MudChip<string>>(2);
            builder.AddAttribute(3, "Variant", (Variant?)Variant.Outlined);
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(chipBuilder =>
            {
                chipBuilder.OpenElement(0, "span");
                chipBuilder.AddAttribute(1, "class", $"type-label-{GetIndex(index)}");
                chipBuilder.CloseElement();
                chipBuilder.OpenElement(2, "span");
                chipBuilder.AddAttribute(3, "class", "flex-grow-1 d-flex flex-column");
                chipBuilder.OpenElement(4, "span");
                chipBuilder.AddAttribute(5, "class", "align-self-center");
                chipBuilder.AddContent(6, label);
                chipBuilder.CloseElement();
                chipBuilder.CloseElement();
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }

        /// <summary>
        /// Draws the control's start and end times in the dialog's time zone under a time chart,
        /// where GetChartOptions hid the built-in x labels.
        /// </summary>
        private void RenderTimeXLabel(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TimeXLabel>(0);
            builder.AddAttribute(1, "ControlStartTime", DialogParameters!.Control.StartDateUtcUi);
            builder.AddAttribute(2, "ControlEndTime", DialogParameters!.Control.EndDateUtcUi);
            builder.AddAttribute(3, "TimeZone", DialogParameters!.TimeZone);
            builder.CloseComponent();
        }

        /// <summary>
        /// Draws one parameter as a two-point datetime line. The options pass isXAxisTime true and
        /// isCurve false, so the chart has no tooltip, no fixed y minimum and no y maximum.
        /// </summary>
        private void RenderParameterChart(RenderTreeBuilder builder, IParameter para, int index)
        {
            if (isDataCompleted)
            {
                builder.OpenRegion(0);
                RenderTypeChip(builder, para.Type, index);
                builder.CloseRegion();
            }

            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "overflow-x-auto ml-4");
            builder.OpenComponent<ApexChart<ControlParameter>>(3);
            // The fixed 1160 px width can be wider than the column, and the wrapper's
            // overflow-x-auto then lets it scroll sideways.
            builder.AddAttribute(4, "Height", GetHeight());
            builder.AddAttribute(5, "Width", 1160);
            builder.AddAttribute(6, "OnAnimationEnd", EventCallback.Factory.Create(this, OnAnimationEnd));
            builder.AddAttribute(7, "XAxisType", (XAxisType?)XAxisType.Datetime);
            builder.AddAttribute(8, "Options", GetChartOptions<ControlParameter>(para.Type, index, "", true, true, false, null));
            builder.AddAttribute(9, "ChildContent", (RenderFragment)(chartBuilder =>
            {
                chartBuilder.OpenComponent<ApexPointSeries<ControlParameter>>(0);
                chartBuilder.AddAttribute(1, "Items", (IEnumerable<ControlParameter>)GetParameterData(para));
                chartBuilder.AddAttribute(2, "Name", para.Type);
                chartBuilder.AddAttribute(3, "SeriesType", SeriesType.Line);
                chartBuilder.AddAttribute(4, "XValue", new Func<ControlParameter, object>(e => e.EventDate));
                chartBuilder.AddAttribute(5, "YValue", new Func<ControlParameter, decimal?>(e => e.Value));
                chartBuilder.CloseComponent();
            }));
            builder.CloseComponent();
            if (isDataCompleted)
            {
                builder.OpenRegion(10);
                RenderTimeXLabel(builder);
                builder.CloseRegion();
            }
            builder.CloseElement();

            builder.OpenComponent<MudDivider>(11);
            builder.AddAttribute(12, "DividerType", DividerType.Middle);
            builder.AddAttribute(13, "Class", "my-3");
            builder.CloseComponent();
        }

        private void RenderCurveChart(RenderTreeBuilder builder, ICurve curve, int index)
        {
            if (isDataCompleted)
            {
                builder.OpenRegion(0);
                RenderTypeChip(builder, curve.GetICurveType(), index);
                builder.CloseRegion();
            }

            // Only time curves get a datetime axis and the custom time label. Other curves use a
            // numeric axis titled with their x factor.
            var isTime = curve.XFactor == XFactor.Time;
            var showUnit = IsEnergyCurve(curve);
            // Sets the y maximum 10 % above the largest raw y and, for energy and power curves,
            // divides by 1000 to match kWh plotting. For example, a peak of 2000 gives 2.2. This line runs before any check on
            // the values, so it relies on the Any filter in RenderChartPaper.
            var max = Math.Round((decimal)(curve.CurveValues.Max(c => c.YValue) * 1.1) / (showUnit ? 1000 : 1), 2);

            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "overflow-x-auto ml-4");
            builder.OpenComponent<ApexChart<ICurveValue>>(3);
            builder.AddAttribute(4, "Height", GetHeight());
            builder.AddAttribute(5, "Width", 1160);
            builder.AddAttribute(6, "XAxisType", (XAxisType?)(isTime ? XAxisType.Datetime : XAxisType.Numeric));
            builder.AddAttribute(7, "OnAnimationEnd", EventCallback.Factory.Create(this, OnAnimationEnd));
            // The y title is the y factor name. The x title is left empty for time curves because
            // their axis labels are replaced.
            builder.AddAttribute(8, "Options", GetChartOptions<ICurveValue>(curve.YFactor.ToString(), index, isTime ? "" : curve.XFactor.ToString(), showUnit, isTime, true, max));
            builder.AddAttribute(9, "ChildContent", (RenderFragment)(chartBuilder =>
            {
                chartBuilder.OpenComponent<ApexPointSeries<ICurveValue>>(0);
                chartBuilder.AddAttribute(1, "Items", (IEnumerable<ICurveValue>)GetCurveValues(curve));
                chartBuilder.AddAttribute(2, "Name", curve.YFactor.ToString());
                chartBuilder.AddAttribute(3, "SeriesType", SeriesType.Line);
                // isTime and showUnit are captured by these lambdas, so every point is mapped the
                // same way as the axis settings: times go through GetDeviceTime, and energy or
                // power values are divided by 1000 and rounded to two places, so 1234 plots as
                // 1.23.
                chartBuilder.AddAttribute(4, "XValue", new Func<ICurveValue, object>(e => isTime ? GetDeviceTime(e.XValue) : e.XValue));
                chartBuilder.AddAttribute(5, "YValue", new Func<ICurveValue, decimal?>(e => showUnit ? Math.Round((decimal)e.YValue / 1000, 2) : (decimal)e.YValue));
                chartBuilder.CloseComponent();
            }));
            builder.CloseComponent();
            // The time label waits for isDataCompleted, like the chip, so it only appears once the
            // overlay is gone.
            if (isDataCompleted && isTime)
            {
                builder.OpenRegion(10);
                RenderTimeXLabel(builder);
                builder.CloseRegion();
            }
            builder.CloseElement();

            builder.OpenComponent<MudDivider>(11);
            builder.AddAttribute(12, "DividerType", DividerType.Middle);
            builder.AddAttribute(13, "Class", "my-6");
            builder.CloseComponent();
        }
    }
}
