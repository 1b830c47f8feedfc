/*
 * Renders a device log tab where the user picks a date range and downloads that device's logs as a
 * zip file. DeviceId arrives as text and is parsed into id after the first render. A bad value
 * sends the user back to the device list. The date range picker writes the confirmed selection
 * into dateRange through DateRangeChanged. The Export button is enabled once both ends are set; it
 * calls ExportLogZip, which fetches logs from DeviceService and hands them to a JavaScript
 * download function.
 */
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components
{
    /// <summary>
    /// The whole UI is built in BuildRenderTree and the Build* helpers. Sequence numbers are fixed
    /// literals so the renderer can match frames between renders. They must stay unique within each
    /// builder method or lambda.
    /// </summary>
    public class LogTab : SelmelixComponent
    {
        [Inject] protected IDeviceService DeviceService { get; set; } = null!;
        /// <summary>
        /// Raw id text, not validated until OnAfterRender. The export uses the parsed id, never
        /// this string.
        /// </summary>
        [Parameter] public string DeviceId { get; set; } = string.Empty;

        /// <summary>
        /// Starts as a placeholder instance so the field is never null. The reference capture in
        /// BuildDatePicker replaces it with the rendered picker, which the Clear, Cancel and OK
        /// buttons then drive.
        /// </summary>
        private MudDateRangePicker dateRangePicker = new();
        /// <summary>
        /// Start or End stays null until the user confirms a full range, and that keeps the Export
        /// button disabled.
        /// </summary>
        private DateRange dateRange = new();
        /// <summary>
        /// Stays Guid.Empty until the first render parses DeviceId. TryParse also leaves it empty
        /// when parsing fails.
        /// </summary>
        private Guid id = Guid.Empty;

        /// <summary>
        /// Clears both the picker's displayed value and the bound range, so the next render
        /// disables Export again.
        /// </summary>
        private void ResetDateRange()
        {
            dateRangePicker.ClearAsync();
            dateRange = new DateRange();
        }

        protected override void OnAfterRender(bool firstRender)
        {
            // Runs only on the first render. The two false arguments keep the navigation
            // client-side and add a history entry rather than replacing the current one.
            if (firstRender && !Guid.TryParse(DeviceId, out id))
            {
                NavManager.NavigateTo("/devices", false, false);
                Snackbar.Add((MarkupString)Loc["error.badDeviceId"].ToString(), Severity.Error);
            }
        }

        private void ExportLogZip()
        {
            // Repeats the guard that the disabled button already applies, in case the handler runs
            // with a half-set range.
            if (dateRange.Start == null || dateRange.End == null)
            {
                Snackbar.Add((MarkupString)"Please select a date range.", Severity.Error);
                return;
            }

            Snackbar.Add((MarkupString)"Exporting...", Severity.Info);

            // The fetch runs on the thread pool and is not awaited, so the click handler returns
            // right after the "Exporting..." toast. A successful download shows no further
            // message.
            Task.Run(async () =>
            {
                try
                {
                    var result = await DeviceService.GetSelmelixLogsAsync(id, dateRange.Start.Value, dateRange.End.Value);
                    // Yields "logs" followed directly by the id, then the start and end as
                    // eight-digit yyyyMMdd stamps separated by underscores, ending in .zip.
                    var filename = $"logs{id}_{dateRange.Start.Value:yyyyMMdd}_{dateRange.End.Value:yyyyMMdd}.zip";
                    // Calls the JavaScript function by name, passing the file name and the service
                    // result as its arguments.
                    await JsRuntime.InvokeVoidAsync("downloadFileFromStream", filename, result);
                }
                catch (Exception)
                {
                    // The catch runs off the component's dispatcher, so the toast is marshalled
                    // back with InvokeAsync. Any failure in the fetch or the download lands here
                    // and shows the same message.
                    await InvokeAsync(() => { Snackbar.Add((MarkupString)"Export failed.", Severity.Error); });
                }
            });
        }

        /// <summary>
        /// Outer shell: a device-logs span wraps paper, a full-width container, a flat inner paper
        /// and an outlined card. The card's content comes from BuildCard.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", "device-logs");
            builder.OpenComponent<MudPaper>(2);
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(paper =>
            {
                paper.OpenComponent<MudContainer>(4);
                paper.AddComponentParameter(5, "MaxWidth", MaxWidth.False);
                paper.AddComponentParameter(6, "Class", "pt-2 pb-7");
                paper.AddAttribute(7, "ChildContent", (RenderFragment)(container =>
                {
                    container.OpenComponent<MudPaper>(8);
                    container.AddComponentParameter(9, "Class", "d-flex flex-md-row flex-column flex-wrap");
                    container.AddComponentParameter(10, "Elevation", 0);
                    container.AddComponentParameter(11, "Style", "width: 100%;");
                    container.AddAttribute(12, "ChildContent", (RenderFragment)(innerPaper =>
                    {
                        innerPaper.OpenComponent<MudCard>(13);
                        innerPaper.AddComponentParameter(14, "Outlined", true);
                        innerPaper.AddComponentParameter(15, "Style", "width: 100%;");
                        innerPaper.AddAttribute(16, "ChildContent", (RenderFragment)BuildCard);
                        innerPaper.CloseComponent();
                    }));
                    container.CloseComponent();
                }));
                paper.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }

        /// <summary>
        /// Lays out a header with the localized logs title, a middle divider, and unpadded content
        /// filled by BuildCardContent.
        /// </summary>
        private void BuildCard(RenderTreeBuilder card)
        {
            card.OpenComponent<MudCardHeader>(0);
            card.AddAttribute(1, "CardHeaderContent", (RenderFragment)(header =>
            {
                header.OpenComponent<MudText>(2);
                header.AddComponentParameter(3, "Typo", Typo.h2);
                header.AddAttribute(4, "ChildContent", (RenderFragment)(text => text.AddContent(5, Loc["logs"].Value)));
                header.CloseComponent();
            }));
            card.CloseComponent();

            card.OpenComponent<MudDivider>(6);
            card.AddComponentParameter(7, "DividerType", DividerType.Middle);
            card.CloseComponent();

            card.OpenComponent<MudCardContent>(8);
            card.AddComponentParameter(9, "Class", "pa-0");
            card.AddAttribute(10, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<MudPaper>(11);
                content.AddComponentParameter(12, "Elevation", 0);
                content.AddComponentParameter(13, "Square", true);
                content.AddComponentParameter(14, "Class", "px-0");
                content.AddAttribute(15, "ChildContent", (RenderFragment)BuildCardContent);
                content.CloseComponent();
            }));
            card.CloseComponent();
        }

        private void BuildCardContent(RenderTreeBuilder content)
        {
            // This first div holds the description text and the grid with the date picker. A
            // sibling div below it holds the footer with the Export button.
            content.OpenElement(0, "div");
            content.AddAttribute(1, "class", "d-flex flex-column gap-4 pl-4 pr-4 pb-5");

            content.OpenComponent<MudText>(2);
            content.AddComponentParameter(3, "Typo", Typo.h5);
            content.AddComponentParameter(4, "Style", "color:" + MainLayout.ThemeManager.Theme.PaletteLight.GrayLight);
            content.AddAttribute(5, "ChildContent", (RenderFragment)(text => text.AddContent(6, Loc["logTabDescription"].Value)));
            content.CloseComponent();

            content.OpenComponent<MudGrid>(7);
            content.AddAttribute(8, "ChildContent", (RenderFragment)(grid =>
            {
                grid.OpenComponent<MudItem>(9);
                grid.AddComponentParameter(10, "xs", 12);
                grid.AddComponentParameter(11, "md", 4);
                grid.AddAttribute(12, "ChildContent", (RenderFragment)BuildDatePicker);
                grid.CloseComponent();
            }));
            content.CloseComponent();

            content.CloseElement();

            content.OpenElement(13, "div");
            content.AddAttribute(14, "Class", "d-flex d-inline-flex flex-row pt-2 pb-2 pr-4 width-100");
            content.AddAttribute(15, "style", "border-top: 1px solid #E0E0E0; justify-content: flex-end;");
            content.OpenComponent<MudButton>(16);
            // Recomputed on every render from dateRange. It follows the picker because the
            // DateRangeChanged callback re-renders this component after it stores the new range.
            content.AddComponentParameter(17, "Disabled", dateRange.Start == null || dateRange.End == null);
            // Creating the callback against this makes the component re-render once ExportLogZip
            // returns.
            content.AddComponentParameter(18, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ExportLogZip));
            content.AddComponentParameter(19, "Color", Color.Primary);
            content.AddComponentParameter(20, "Variant", Variant.Filled);
            content.AddComponentParameter(21, "Class", "ml-12");
            content.AddAttribute(22, "ChildContent", (RenderFragment)(text => text.AddContent(23, Loc["export"].Value)));
            content.CloseComponent();
            content.CloseElement();
        }

        private void BuildDatePicker(RenderTreeBuilder item)
        {
            // Read on each render, so the picker layout follows the current screen type.
            var isMobileTablet = ScreenType.IsMobileTabletLayout();

            item.OpenComponent<MudText>(0);
            item.AddComponentParameter(1, "Typo", Typo.h5);
            item.AddComponentParameter(2, "Style", "color: " + Colors.Gray.Darken1);
            item.AddAttribute(3, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(4, Loc["startDateEndDate"].Value);
                text.AddContent(5, " ");
                text.AddContent(6, Loc["utc"].Value);
            }));
            item.CloseComponent();

            item.OpenComponent<MudDateRangePicker>(7);
            // Mobile and tablet layouts show one month starting at the current month. Wider
            // layouts show two months starting one month back, which gives last month beside this
            // month.
            item.AddComponentParameter(8, "DisplayMonths", isMobileTablet ? 1 : 2);
            item.AddComponentParameter(9, "StartMonth", (DateTime?)(isMobileTablet ? DateTime.Now : DateTime.Today.AddMonths(-1)));
            // Blocks selection of any day after today.
            item.AddComponentParameter(10, "MaxDate", (DateTime?)DateTime.Today);
            item.AddComponentParameter(11, "Class", "mt-0 max-width-375");
            item.AddComponentParameter(12, "DateFormat", "ddd dd/MM/yyyy");
            item.AddComponentParameter(13, "TitleDateFormat", "MMM, dd");
            item.AddComponentParameter(14, "PickerVariant", PickerVariant.Dialog);
            item.AddComponentParameter(15, "Variant", Variant.Outlined);
            item.AddComponentParameter(16, "DateRange", dateRange);
            // Two-way binding done by hand. DateRange passes the value down, and this callback
            // stores the committed range.
            item.AddComponentParameter(17, "DateRangeChanged", EventCallback.Factory.Create<DateRange>(this, (DateRange value) => { dateRange = value; }));
            // The picker passes itself as context, and the context is ignored. The fragment always
            // renders the same three buttons from BuildPickerActions.
            item.AddAttribute(18, "PickerActions", (RenderFragment<MudPicker<DateTime?>>)(context => BuildPickerActions));
            // Runs when the picker instance is created and replaces the placeholder, so the action
            // buttons act on the live picker.
            item.AddComponentReferenceCapture(19, value => dateRangePicker = (MudDateRangePicker)value);
            item.CloseComponent();
        }

        private void BuildPickerActions(RenderTreeBuilder actions)
        {
            actions.OpenComponent<MudButton>(0);
            actions.AddComponentParameter(1, "Class", "mr-auto align-self-start");
            // Clear resets both the picker's value and dateRange through ResetDateRange.
            actions.AddComponentParameter(2, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ResetDateRange));
            actions.AddAttribute(3, "ChildContent", (RenderFragment)(text => text.AddContent(4, Loc["clear"].Value)));
            actions.CloseComponent();

            actions.OpenComponent<MudButton>(5);
            // Cancel closes without submitting, so the previous dateRange stays unchanged.
            actions.AddComponentParameter(6, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => dateRangePicker.CloseAsync(false)));
            actions.AddAttribute(7, "ChildContent", (RenderFragment)(text => text.AddContent(8, Loc["cancel"].Value)));
            actions.CloseComponent();

            actions.OpenComponent<MudButton>(9);
            actions.AddComponentParameter(10, "Color", Color.Primary);
            actions.AddComponentParameter(11, "Variant", Variant.Outlined);
            // OK closes with submit, which commits the selection and raises DateRangeChanged.
            actions.AddComponentParameter(12, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => dateRangePicker.CloseAsync(true)));
            actions.AddAttribute(13, "ChildContent", (RenderFragment)(text => text.AddContent(14, Loc["common.ok"].Value)));
            actions.CloseComponent();
        }
    }
}
