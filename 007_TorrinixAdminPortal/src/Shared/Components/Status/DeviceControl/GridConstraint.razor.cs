/*
 * A hand-built Blazor form that sends one control to a single device, with a provider, a start and
 * end moment, a control type, a power value and a priority. On start it asks the browser for its
 * culture, loads the device details to learn the device time zone, and fills the start date and
 * time with the current time in that zone. Then it loads the providers, clears IsLoading and
 * raises OnLoadingDone. Every picker and select writes into the shared `control` object. The send
 * button is enabled only by CanSend. After a send, SendControlAsync shows a snackbar, resets the
 * form and raises OnControlSent.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Threading.Tasks;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.App;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Torrinix.AdminPortal.Utils.Extensions;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Status.DeviceControl
{
    public class GridConstraint : SelmelixComponent
    {
        /// <summary>
        /// Read during initialization to fetch both the device details and the control providers.
        /// </summary>
        [Parameter] public Guid DeviceId { get; set; } = Guid.Empty;
        /// <summary>
        /// Feeds both CanSend and Disabled, so an offline device greys out the inputs and the send
        /// button.
        /// </summary>
        [Parameter] public bool IsOnline { get; set; } = false;
        /// <summary>
        /// Awaited after every send, whether it succeeded or failed, once the inputs have been
        /// reset.
        /// </summary>
        [Parameter] public EventCallback OnControlSent { get; set; }
        /// <summary>
        /// Plain Action invoked once, at the end of OnInitializedAsync, after IsLoading has turned
        /// false.
        /// </summary>
        [Parameter] public Action OnLoadingDone { get; set; }
        
        [Inject] private IDeviceService DeviceService { get; set; } = null!;
        [Inject] private IAppService AppService { get; set; } = null!;

        /// <summary>
        /// The pending control being edited. The ValueChanged callbacks mutate it in place, and
        /// CleanInputs replaces the whole instance.
        /// </summary>
        private ControlToSend control = new ControlToSend();

        /// <summary>
        /// Starts true and is set false only when OnInitializedAsync completes.
        /// </summary>
        public bool IsLoading { get; set; } = true;
        /// <summary>
        /// Replaced by the device's own time zone during initialization. It drives
        /// DeviceTimeZoneNow and is passed along with every send.
        /// </summary>
        private string TimeZone { get; set; } = "America/Toronto";
        /// <summary>
        /// Requires an end date and time strictly after the start, a chosen provider, a value
        /// strictly between 0 and 100001, and an online device. The start fields, type and priority
        /// are not checked here, because ConvertToDeviceTimeZone seeds the start fields. When any
        /// date or time field is missing, EndTimeBeforeStartTime returns false and does not block
        /// sending on its own.
        /// </summary>
        private bool CanSend =>
            !this.EndTimeBeforeStartTime()
            && this.control.Provider != null
            && control.EndDate != null
            && control.EndTime != null
            && control.Value is > 0 and < 100001
            && this.IsOnline;

        /// <summary>
        /// True while a send runs, while the device is offline, or while the provider list is
        /// empty. The list starts empty, so every input stays disabled until LoadProviderAsync
        /// returns at least one provider.
        /// </summary>
        private bool Disabled => this.IsProcessing || !this.IsOnline || !this.Providers.Any();
        private bool IsProcessing { get; set; } = false;
        private IEnumerable<Application> Providers { get; set; } = Enumerable.Empty<Application>();
        /// <summary>
        /// Placeholder instance. The reference capture in BuildEndRow replaces it on each render
        /// with the rendered end-date picker, which DateValueChanged then clears.
        /// </summary>
        private MudDatePicker EndDatePicker { get; set; } = new();
        /// <summary>
        /// Recomputed on every access. It converts the local clock to the device's wall-clock time.
        /// For example, local 14:30 with a device zone two hours ahead gives 16:30.
        /// </summary>
        private DateTime DeviceTimeZoneNow =>
            TimeZoneInfo.ConvertTime(DateTime.Now, DateTimeExtensions.GetTimeZoneInfoByTimeZone(TimeZone));

        /// <summary>
        /// The order matters. Device details are fetched with the culture. TimeZone must be set
        /// before ConvertToDeviceTimeZone, or the start would be seeded in the default zone.
        /// IsLoading flips only after the providers arrive.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            // A null culture from the JS call becomes an empty string before it reaches the device
            // service.
            var culture = await JsRuntime.InvokeAsync<string>("blazorCulture.get") ?? string.Empty;
            var deviceDetails = await DeviceService.GetDeviceDetailsAsync(this.DeviceId, culture);
            TimeZone = deviceDetails.TimeZone;
            this.ConvertToDeviceTimeZone();
            await this.LoadProviderAsync();
            this.IsLoading = false;
            OnLoadingDone?.Invoke();
        }

        /// <summary>
        /// Drops the provider, end date and time, value, type and priority, then reseeds the start
        /// with the device's current time. The single-provider auto-selection in LoadProviderAsync
        /// does not run again here, so the provider stays empty until it is picked.
        /// </summary>
        private void CleanInputs()
        {
            this.control = new ControlToSend();
            this.ConvertToDeviceTimeZone();
        }

        /// <summary>
        /// Splits the device-local now into a date (midnight) and a time-of-day TimeSpan.
        /// EndTimeBeforeStartTime recombines the two by adding them.
        /// </summary>
        private void ConvertToDeviceTimeZone()
        {
            this.control.StartDate = this.DeviceTimeZoneNow.Date;
            this.control.StartTime = TimeOnly.FromDateTime(this.DeviceTimeZoneNow).ToTimeSpan();
        }

        /// <summary>
        /// When the new start date passes the chosen end date, the end picker is cleared so the end
        /// cannot sit before the start. A null end date compares false and is left alone.
        /// </summary>
        private void DateValueChanged(DateTime value)
        {
            this.control.StartDate = value;
            if (this.control.EndDate < this.control.StartDate)
            {
                // The returned Task is not awaited. The clear completes through the picker's own
                // binding back into control.EndDate.
                this.EndDatePicker.ClearAsync();
            }
        }

        /// <summary>
        /// Rebuilds both moments as date plus time of day and compares them. A zero difference also
        /// counts as "before". For example, start on day D at 10:00 and end on day D at 10:00
        /// returns true, while end on day D+1 at 09:00 returns false. The end time picker uses this
        /// result to show its error state.
        /// </summary>
        private bool EndTimeBeforeStartTime()
        {
            if (!this.control.StartTime.HasValue || !this.control.EndTime.HasValue || !this.control.StartDate.HasValue ||
                !this.control.EndDate.HasValue)
            {
                // Incomplete input is not reported as an ordering error. CanSend separately
                // requires the end fields.
                return false;
            }

            var start = this.control.StartDate + this.control.StartTime;
            var end = this.control.EndDate + this.control.EndTime;

            var diff = end!.Value.Subtract(start!.Value);
            return diff.Ticks <= 0;
        }

        /// <summary>
        /// Fetches the providers for the current device and auto-selects the only one when exactly
        /// one is returned. With zero providers, Disabled stays true for every input.
        /// </summary>
        private async Task LoadProviderAsync()
        {
            this.Providers = await this.AppService.GetControlProviderAsync(this.DeviceId);
            if (this.Providers.Count() == 1)
            {
                this.control.Provider = this.Providers.First();
            }
            
        }

        /// <summary>
        /// Marks processing so the button shows its loading text, then sends the control with the
        /// device time zone. A null result is treated as success. Only a Failure status produces an
        /// error snackbar.
        /// </summary>
        private async Task SendControlAsync()
        {
            this.IsProcessing = true;
            var result = await this.DeviceService.SendControlAsync(this.DeviceId, this.control, this.TimeZone);
            if (result != null && result.Status == ControlEventStatus.Failure)
            {
                // The error message is the status enum's name, not a localized text.
                Snackbar.Add((MarkupString)(result.Status.ToString() ?? ""), Severity.Error);
            }
            else
            {
                Snackbar.Add((MarkupString)$"{this.Loc["constraint.sendsuccessfully"]}",Severity.Success);
            }

            this.IsProcessing = false;
            // Reset runs after either outcome, so a failed control's inputs are discarded as well.
            this.CleanInputs();
            await this.OnControlSent.InvokeAsync();
        }

        /// <summary>
        /// Builds a card with a localized title header, a divider, a content area holding the four
        /// input rows, and an actions area with the send button. Sequence numbers restart at 0
        /// inside each RenderFragment lambda, because each lambda gets its own builder scope.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "dt-grid");
            builder.OpenComponent<MudCard>(2);
            builder.AddAttribute(3, "Elevation", 0);
            builder.AddAttribute(4, "Class", "pa-1 mud-paper-outlined dt-grid-card");
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(card =>
            {
                card.OpenComponent<MudCardHeader>(0);
                card.AddAttribute(1, "Class", "my-2 mx-1");
                card.AddAttribute(2, "CardHeaderContent", (RenderFragment)(header =>
                {
                    header.OpenComponent<MudText>(0);
                    header.AddAttribute(1, "Typo", Typo.h3);
                    header.AddAttribute(2, "Style", "color: #19181A");
                    header.AddAttribute(3, "ChildContent", (RenderFragment)(title => title.AddContent(0, this.Loc["dt.grid.title"].Value)));
                    header.CloseComponent();
                }));
                card.CloseComponent();

                card.OpenComponent<MudDivider>(3);
                card.AddAttribute(4, "DividerType", DividerType.Middle);
                card.AddAttribute(5, "Style", "border-color:#CBCBCB;");
                card.CloseComponent();

                card.OpenComponent<MudCardContent>(6);
                card.AddAttribute(7, "Class", "dt-grid-content pa-5");
                card.AddAttribute(8, "ChildContent", (RenderFragment)(content =>
                {
                    content.OpenComponent<MudPaper>(0);
                    content.AddAttribute(1, "Outlined", false);
                    content.AddAttribute(2, "Elevation", 0);
                    content.AddAttribute(3, "Class", "pt-0");
                    content.AddAttribute(4, "ChildContent", (RenderFragment)(paper =>
                    {
                        // Rows render top to bottom in this order: provider, start, end, value.
                        this.BuildProviderRow(paper);
                        this.BuildStartRow(paper);
                        this.BuildEndRow(paper);
                        this.BuildValueRow(paper);
                    }));
                    content.CloseComponent();
                }));
                card.CloseComponent();

                card.OpenComponent<MudCardActions>(9);
                card.AddAttribute(10, "Class", "justify-end pa-5");
                card.AddAttribute(11, "ChildContent", (RenderFragment)(actions =>
                {
                    actions.OpenComponent<MyProgressButton>(0);
                    actions.AddAttribute(1, "Class", "px-5 py-2");
                    // The button depends on CanSend rather than Disabled. During a send, the
                    // Loading attribute carries the in-progress state instead.
                    actions.AddAttribute(2, "Disabled", !this.CanSend);
                    actions.AddAttribute(3, "Loading", this.IsProcessing);
                    // Passing this as the receiver makes the component re-render after
                    // SendControlAsync finishes.
                    actions.AddAttribute(4, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, this.SendControlAsync));
                    actions.AddAttribute(5, "Color", Color.Primary);
                    actions.AddAttribute(6, "Variant", Variant.Filled);
                    actions.AddAttribute(7, "LoadingText", this.Loc["dtControl.dtBehavior.sending"].Value);
                    actions.AddAttribute(8, "data-testid", "grid-send-btn-id");
                    actions.AddAttribute(9, "ChildContent", (RenderFragment)(button =>
                    {
                        button.OpenComponent<MudText>(0);
                        button.AddAttribute(1, "Typo", Typo.h3);
                        button.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddContent(0, this.Loc["dtControl.dtBehavior.send"].Value)));
                        button.CloseComponent();
                    }));
                    actions.CloseComponent();
                }));
                card.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }

        /// <summary>
        /// A vertical stack with a required-marked label and a select over the loaded providers.
        /// Picking an item writes it straight into control.Provider.
        /// </summary>
        private void BuildProviderRow(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudStack>(0);
            builder.AddAttribute(1, "Justify", (Justify?)Justify.FlexStart);
            builder.AddAttribute(2, "Row", false);
            builder.AddAttribute(3, "Spacing", 0);
            builder.AddAttribute(4, "Class", "pb-2");
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(stack =>
            {
                stack.AddContent(0, this.Subtitle("common.provider", true));
                stack.OpenElement(1, "div");
                stack.AddAttribute(2, "data-testid", "select-control-provider");
                stack.AddAttribute(3, "class", "dt-grid-provider-wrapper");
                stack.OpenComponent<MudSelect<Application>>(4);
                stack.AddAttribute(5, "Class", "dt-grid-provider");
                stack.AddAttribute(6, "Disabled", this.Disabled);
                stack.AddAttribute(7, "Variant", Variant.Outlined);
                // The shown text comes from the current provider's Name and is empty when none is
                // chosen.
                stack.AddAttribute(8, "Text", this.control.Provider?.Name ?? string.Empty);
                stack.AddAttribute(9, "AnchorOrigin", Origin.BottomCenter);
                stack.AddAttribute(10, "Clearable", false);
                stack.AddAttribute(11, "Value", this.control.Provider);
                stack.AddAttribute(12, "ValueChanged", EventCallback.Factory.Create<Application>(this, value => this.control.Provider = value));
                stack.AddAttribute(13, "ChildContent", (RenderFragment)(items =>
                {
                    foreach (var provider in this.Providers)
                    {
                        items.OpenComponent<MudSelectItem<Application>>(0);
                        items.AddAttribute(1, "Value", provider);
                        items.AddAttribute(2, "ChildContent", (RenderFragment)(item => item.AddContent(0, provider.Name)));
                        items.CloseComponent();
                    }
                }));
                stack.CloseComponent();
                stack.CloseElement();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// A row holding the start date and start time pickers. Both are seeded by
        /// ConvertToDeviceTimeZone and neither is marked required.
        /// </summary>
        private void BuildStartRow(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudStack>(0);
            builder.AddAttribute(1, "Justify", (Justify?)Justify.FlexStart);
            builder.AddAttribute(2, "Row", true);
            builder.AddAttribute(3, "Spacing", 3);
            builder.AddAttribute(4, "Class", "py-2");
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(stack =>
            {
                stack.AddContent(0, Column(column =>
                {
                    column.AddContent(0, this.Subtitle("common.startDate", false));
                    column.OpenComponent<MudDatePicker>(1);
                    column.AddAttribute(2, "id", "date-picker-start-date");
                    column.AddAttribute(3, "Disabled", this.Disabled);
                    // Dates before the device's current day cannot be picked, and "today" is
                    // computed in the device zone, not the local one.
                    column.AddAttribute(4, "MinDate", (DateTime?)this.DeviceTimeZoneNow.Date);
                    column.AddAttribute(5, "Date", this.control.StartDate);
                    column.AddAttribute(6, "Class", "date-picker-holder");
                    column.AddAttribute(7, "Orientation", Orientation.Landscape);
                    column.AddAttribute(8, "Variant", Variant.Outlined);
                    column.AddAttribute(9, "PickerVariant", PickerVariant.Dialog);
                    // A cleared picker yields null, which maps to DateTime.MaxValue. Any end date
                    // then falls before the start and is cleared, and the end picker's MinDate
                    // becomes MaxValue.
                    column.AddAttribute(10, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, time => this.DateValueChanged(time ?? DateTime.MaxValue)));
                    column.AddAttribute(11, "data-testid", "start-date-id");
                    column.CloseComponent();
                }));
                stack.AddContent(1, Column(column =>
                {
                    column.AddContent(0, this.Subtitle("common.startTime", false));
                    column.OpenComponent<MudTimePicker>(1);
                    column.AddAttribute(2, "PickerVariant", PickerVariant.Dialog);
                    column.AddAttribute(3, "Disabled", this.Disabled);
                    column.AddAttribute(4, "Class", "time-picker");
                    column.AddAttribute(5, "AmPm", true);
                    column.AddAttribute(6, "Variant", Variant.Outlined);
                    column.AddAttribute(7, "data-testid", "start-time-id");
                    column.AddAttribute(8, "Time", this.control.StartTime);
                    column.AddAttribute(9, "TimeChanged", EventCallback.Factory.Create<TimeSpan?>(this, value => this.control.StartTime = value));
                    column.CloseComponent();
                }));
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// A row holding the end date and end time pickers, both marked required to match the
        /// checks in CanSend.
        /// </summary>
        private void BuildEndRow(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudStack>(0);
            builder.AddAttribute(1, "Justify", (Justify?)Justify.FlexStart);
            builder.AddAttribute(2, "Row", true);
            builder.AddAttribute(3, "Class", "py-2");
            builder.AddAttribute(4, "Spacing", 3);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(stack =>
            {
                stack.AddContent(0, Column(column =>
                {
                    column.AddContent(0, this.Subtitle("common.endDate", true));
                    column.OpenComponent<MudDatePicker>(1);
                    column.AddAttribute(2, "id", "date-picker-end-date");
                    column.AddAttribute(3, "Class", "date-picker-holder");
                    column.AddAttribute(4, "PickerVariant", PickerVariant.Dialog);
                    column.AddAttribute(5, "Disabled", this.Disabled);
                    // The minimum end date follows the chosen start date, so only same-day
                    // ordering can be wrong. The end time picker's Error flag catches that case.
                    column.AddAttribute(6, "MinDate", this.control.StartDate);
                    column.AddAttribute(7, "Variant", Variant.Outlined);
                    column.AddAttribute(8, "data-testid", "end-date-id");
                    column.AddAttribute(9, "Date", this.control.EndDate);
                    column.AddAttribute(10, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => this.control.EndDate = value));
                    // Reassigned on every render, so EndDatePicker always points at the live
                    // component.
                    column.AddComponentReferenceCapture(11, picker => this.EndDatePicker = (MudDatePicker)picker);
                    column.CloseComponent();
                }));
                stack.AddContent(1, Column(column =>
                {
                    column.AddContent(0, this.Subtitle("common.endTime", true));
                    column.OpenComponent<MudTimePicker>(1);
                    column.AddAttribute(2, "PickerVariant", PickerVariant.Dialog);
                    column.AddAttribute(3, "Disabled", this.Disabled);
                    column.AddAttribute(4, "Error", this.EndTimeBeforeStartTime());
                    column.AddAttribute(5, "Class", "time-picker");
                    column.AddAttribute(6, "AmPm", true);
                    column.AddAttribute(7, "Variant", Variant.Outlined);
                    column.AddAttribute(8, "data-testid", "end-time-id");
                    column.AddAttribute(9, "Time", this.control.EndTime);
                    column.AddAttribute(10, "TimeChanged", EventCallback.Factory.Create<TimeSpan?>(this, value => this.control.EndTime = value));
                    column.CloseComponent();
                }));
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// A row holding the control type select, the power value field and the priority select,
        /// wrapped in a flex div so they wrap on narrow widths.
        /// </summary>
        private void BuildValueRow(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudStack>(0);
            builder.AddAttribute(1, "Justify", (Justify?)Justify.FlexStart);
            builder.AddAttribute(2, "Row", true);
            builder.AddAttribute(3, "Class", "pt-2");
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenElement(0, "div");
                stack.AddAttribute(1, "class", "d-flex flex-wrap gap-3");
                stack.AddContent(2, Column(column =>
                {
                    column.AddContent(0, this.Subtitle("dtControllor.grid.controlType", false));
                    column.OpenComponent<MudSelect<ControlType>>(1);
                    column.AddAttribute(2, "id", "select-control-type");
                    column.AddAttribute(3, "Class", "dt-grid-control-type");
                    column.AddAttribute(4, "Disabled", this.Disabled);
                    column.AddAttribute(5, "Variant", Variant.Outlined);
                    column.AddAttribute(6, "AnchorOrigin", Origin.BottomCenter);
                    column.AddAttribute(7, "Clearable", false);
                    column.AddAttribute(8, "data-testid", "control-type");
                    column.AddAttribute(9, "Value", this.control.Type);
                    column.AddAttribute(10, "ValueChanged", EventCallback.Factory.Create<ControlType>(this, value => this.control.Type = value));
                    column.AddAttribute(11, "ChildContent", (RenderFragment)(items =>
                    {
                        // Offers every ControlType member, in declaration order.
                        foreach (ControlType type in Enum.GetValues(typeof(ControlType)))
                        {
                            items.OpenComponent<MudSelectItem<ControlType>>(0);
                            items.AddAttribute(1, "Value", type);
                            // The label key is built from the member name. For example, a member
                            // named X is looked up as "dtControllor.grid.controlType.X".
                            items.AddAttribute(2, "ChildContent", (RenderFragment)(item => item.AddContent(0, this.Loc[$"dtControllor.grid.controlType.{type}"].Value)));
                            items.CloseComponent();
                        }
                    }));
                    column.CloseComponent();
                }));
                stack.AddContent(3, Column(column =>
                {
                    column.AddContent(0, this.Subtitle("dtControllor.grid.powerValue", false));
                    column.OpenComponent<MudNumericField<double>>(1);
                    column.AddAttribute(2, "Disabled", this.Disabled);
                    // The field only flags values above 100000. Values at or below 0 show no error
                    // here, but CanSend still blocks them.
                    column.AddAttribute(3, "Error", this.control.Value > 100000d);
                    column.AddAttribute(4, "ErrorText", "error");
                    // Immediate pushes each keystroke into control.Value, so CanSend and the error
                    // state update while the user types.
                    column.AddAttribute(5, "Immediate", true);
                    column.AddAttribute(6, "Min", 1d);
                    column.AddAttribute(7, "Max", 100000d);
                    column.AddAttribute(8, "Variant", Variant.Outlined);
                    column.AddAttribute(9, "Style", "width:224px; height:40px;");
                    column.AddAttribute(10, "data-testid", "power-field-id");
                    column.AddAttribute(11, "Value", this.control.Value);
                    column.AddAttribute(12, "ValueChanged", EventCallback.Factory.Create<double>(this, value => this.control.Value = value));
                    column.CloseComponent();
                }));
                stack.AddContent(4, Column(column =>
                {
                    column.AddContent(0, this.Subtitle("dtControllor.grid.priority", false));
                    column.OpenComponent<MudSelect<ControlPriority>>(1);
                    column.AddAttribute(2, "id", "select-control-priority");
                    column.AddAttribute(3, "Disabled", this.Disabled);
                    column.AddAttribute(4, "AnchorOrigin", Origin.BottomCenter);
                    column.AddAttribute(5, "Variant", Variant.Outlined);
                    column.AddAttribute(6, "Value", this.control.Priority);
                    column.AddAttribute(7, "ValueChanged", EventCallback.Factory.Create<ControlPriority>(this, value => this.control.Priority = value));
                    column.AddAttribute(8, "ChildContent", (RenderFragment)(items =>
                    {
                        foreach (ControlPriority priority in Enum.GetValues(typeof(ControlPriority)))
                        {
                            items.OpenComponent<MudSelectItem<ControlPriority>>(0);
                            items.AddAttribute(1, "Value", priority);
                            // The priority is added as an object, so the raw enum name is shown
                            // instead of a localized label.
                            items.AddAttribute(2, "ChildContent", (RenderFragment)(item => item.AddContent(0, priority)));
                            items.CloseComponent();
                        }
                    }));
                    column.CloseComponent();
                }));
                stack.CloseElement();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Wraps content in a vertical MudStack with no spacing. It reads no instance state, so it
        /// can be static.
        /// </summary>
        private static RenderFragment Column(RenderFragment content) => builder =>
        {
            builder.OpenComponent<MudStack>(0);
            builder.AddAttribute(1, "Row", false);
            builder.AddAttribute(2, "Spacing", 0);
            builder.AddAttribute(3, "ChildContent", content);
            builder.CloseComponent();
        };

        /// <summary>
        /// Renders a localized subtitle. When required is true, it appends a space and the Required
        /// component. In this form that marker is used on the provider, end date and end time
        /// labels.
        /// </summary>
        private RenderFragment Subtitle(string key, bool required) => builder =>
        {
            builder.OpenComponent<MudText>(0);
            builder.AddAttribute(1, "Typo", Typo.h3);
            builder.AddAttribute(2, "Class", "subtitle");
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(0, this.Loc[key].Value);
                if (required)
                {
                    text.AddContent(1, " ");
                    text.OpenComponent<Required>(2);
                    text.CloseComponent();
                }
            }));
            builder.CloseComponent();
        };
    }
}
