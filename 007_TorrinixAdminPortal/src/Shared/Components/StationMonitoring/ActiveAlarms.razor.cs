/*
 * Renders a collapsible alarm panel for one device, built from the alarms in the Detail parameter.
 * The panel title shows a coloured count badge for each severity that has alarms, or a single
 * green badge reading 0 when none of the three counted severities occur. The body lists every
 * alarm as a card in the order GetLatestAlarms gives, or shows a single "no active alarm" card
 * when the list is empty. Counts and ordering are recomputed from Detail.ActiveAlarms on every
 * render, so the panel always reflects the list the parent currently passes. Device admins also
 * get a View all button that calls the parent's GoToEvents action.
 */
using Torrinix.AdminPortal.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.StationMonitoring
{
    using DeviceDetail = Torrinix.AdminPortal.Models.DeviceDetail;
    /// <summary>
    /// The parent supplies device data and callbacks through the [Parameter] properties below, and
    /// nothing here stores alarm state between renders.
    /// </summary>
    [Authorize]
    public class ActiveAlarms : SelmelixComponent
    {
        /// <summary>
        /// Source of every count and card; the default instance keeps Detail non-null when the
        /// parent omits it.
        /// </summary>
        [Parameter]
        public DeviceDetail Detail { get; set; } = new DeviceDetail();

        /// <summary>
        /// Called by the View all button; the default does nothing, so the button has no effect
        /// unless the parent sets this.
        /// </summary>
        [Parameter]
        public Action GoToEvents { get; set; } = () => { return; };
        [Parameter]
        public string Id { get; set; } = string.Empty;
        /// <summary>
        /// Decides only whether the View all action row is rendered.
        /// </summary>
        [Parameter]
        public bool IsDeviceAdmin { get; set; } = false;
        public bool IsExpanded { get; set; } = false;
		/// <summary>
		/// Each count helper enumerates Detail.ActiveAlarms afresh and matches one exact severity,
		/// so alarms with any other severity value are counted by none of the three.
		/// </summary>
		public int GetMajorCount()
		{
            return Detail.ActiveAlarms.Count(x => x.Severity == SeverityType.Major);
		}

		public int GetMinorCount()
		{
			return Detail.ActiveAlarms.Count(x => x.Severity == SeverityType.Minor);
		}

		public int GetUnknownCount()
		{
			return Detail.ActiveAlarms.Count(x => x.Severity == SeverityType.Unknown);
		}

		/// <summary>
		/// Returns a new list sorted ascending by the Severity enum's underlying value, then newest
		/// GeneratedTime first within the same severity; e.g. two Major alarms raised at t1 &lt; t2
		/// come out t2 then t1. Every call sorts again.
		/// </summary>
		private List<ActiveAlarm> GetLatestAlarms()
		{
            return Detail.ActiveAlarms.OrderBy(x => x.Severity).ThenByDescending(x => x.GeneratedTime).ToList();
		}

        /// <summary>
        /// Sequence numbers are fixed literals per call site so Blazor's diff can match frames
        /// between renders; when editing, keep each a constant that is unique within its builder,
        /// never a value computed at run time.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "active-alarms");
            builder.OpenComponent<MudExpansionPanel>(3);
            builder.AddComponentParameter(4, "Class", "overflow-auto status-panel");
            // Title fragment: the localized heading followed by the severity badges.
            builder.AddAttribute(5, "TitleContent", (RenderFragment)(title =>
            {
                title.OpenElement(6, "div");
                title.AddAttribute(7, "class", "d-flex flex-grow-1 gap-4 align-content-start");
                title.OpenComponent<MudText>(9);
                title.AddComponentParameter(10, "Typo", Typo.h2);
                title.AddAttribute(11, "ChildContent", (RenderFragment)(text => text.AddContent(12, Loc["alarms"].Value)));
                title.CloseComponent();
                // Badges appear only for severities with at least one alarm; e.g. 2 Major, 0 Minor
                // and 1 Unknown give an orange 2 and a grey 1, with no yellow badge.
                if (GetMajorCount() > 0 || GetMinorCount() > 0 || GetUnknownCount() > 0)
                {
                    if (GetMajorCount() > 0)
                    {
                        title.OpenComponent<MudAvatar>(13);
                        title.AddComponentParameter(14, "Class", "orange");
                        title.AddComponentParameter(15, "Size", Size.Small);
                        title.AddAttribute(16, "ChildContent", (RenderFragment)(avatar => avatar.AddContent(17, GetMajorCount())));
                        title.CloseComponent();
                    }
                    if (GetMinorCount() > 0)
                    {
                        title.OpenComponent<MudAvatar>(18);
                        title.AddComponentParameter(19, "Class", "yellow");
                        title.AddComponentParameter(20, "Size", Size.Small);
                        title.AddAttribute(21, "ChildContent", (RenderFragment)(avatar => avatar.AddContent(22, GetMinorCount())));
                        title.CloseComponent();
                    }
                    if (GetUnknownCount() > 0)
                    {
                        title.OpenComponent<MudAvatar>(23);
                        title.AddComponentParameter(24, "Class", "grey");
                        title.AddComponentParameter(25, "Size", Size.Small);
                        title.AddAttribute(26, "ChildContent", (RenderFragment)(avatar => avatar.AddContent(27, GetUnknownCount())));
                        title.CloseComponent();
                    }
                }
                else
                {
                    // Shown when all three counts are zero, including when the list holds only
                    // alarms of uncounted severities; the text is the literal "0".
                    title.OpenComponent<MudAvatar>(28);
                    title.AddComponentParameter(29, "Class", "green");
                    title.AddComponentParameter(30, "Size", Size.Small);
                    title.AddAttribute(31, "ChildContent", (RenderFragment)(avatar => avatar.AddContent(32, "0")));
                    title.CloseComponent();
                }
                title.CloseElement();
            }));
            // Body fragment: either the alarm cards or the empty-state card, followed by the
            // optional admin action row.
            builder.AddAttribute(33, "ChildContent", (RenderFragment)(content =>
            {
                if (GetLatestAlarms().Any())
                {
                    content.OpenElement(34, "div");
                    content.AddAttribute(35, "class", "alarm-chip");
                    // activeAlarm is a fresh variable per iteration, so each card's nested lambdas
                    // capture their own alarm rather than the last one.
                    foreach (var activeAlarm in GetLatestAlarms())
                    {
                        // Every card reuses sequence 37 and has no key, so the diff matches cards
                        // by position in the sorted list.
                        content.OpenComponent<MudCard>(37);
                        content.AddComponentParameter(38, "Outlined", true);
                        content.AddAttribute(39, "ChildContent", (RenderFragment)(card =>
                        {
                            card.OpenComponent<MudCardContent>(40);
                            card.AddComponentParameter(41, "Class", "d-flex pt-1 pb-0 flex-md-row flex-grow-1");
                            card.AddAttribute(42, "ChildContent", (RenderFragment)(cardContent =>
                            {
                                cardContent.OpenComponent<MudStack>(43);
                                cardContent.AddComponentParameter(44, "Row", false);
                                cardContent.AddComponentParameter(45, "StretchItems", (StretchItems?)StretchItems.All);
                                cardContent.AddComponentParameter(46, "Style", "width: 100%;");
                                cardContent.AddAttribute(47, "ChildContent", (RenderFragment)(outerStack =>
                                {
                                    outerStack.OpenComponent<MudStack>(48);
                                    outerStack.AddComponentParameter(49, "Row", true);
                                    outerStack.AddComponentParameter(50, "StretchItems", (StretchItems?)StretchItems.Start);
                                    outerStack.AddAttribute(51, "ChildContent", (RenderFragment)(rowStack =>
                                    {
                                        rowStack.OpenComponent<MudStack>(52);
                                        rowStack.AddComponentParameter(53, "Row", false);
                                        rowStack.AddAttribute(54, "ChildContent", (RenderFragment)(labels =>
                                        {
                                            labels.OpenComponent<LabelValue>(55);
                                            labels.AddComponentParameter(56, "Class", "alarm-code-source");
                                            // The localized label gets ": " appended here, and the
                                            // value is shown from the alarm as is.
                                            labels.AddComponentParameter(57, "Label", $"{Loc["code"]}: ");
                                            labels.AddComponentParameter(58, "Value", activeAlarm.Code);
                                            labels.AddComponentParameter(59, "Direction", LabelValueDirection.ROW);
                                            labels.CloseComponent();
                                            // Newline markup puts whitespace between sibling
                                            // components, the same as written markup would.
                                            labels.AddMarkupContent(60, "\n");
                                            labels.OpenComponent<LabelValue>(61);
                                            labels.AddComponentParameter(62, "Class", "discription");
                                            labels.AddComponentParameter(63, "Label", $"{Loc["alarm.name"]}: ");
                                            labels.AddComponentParameter(64, "Value", activeAlarm.Description);
                                            labels.AddComponentParameter(65, "Direction", LabelValueDirection.ROW);
                                            labels.CloseComponent();
                                        }));
                                        rowStack.CloseComponent();
                                        rowStack.AddMarkupContent(66, "\n");
                                        rowStack.OpenComponent<MudItem>(67);
                                        rowStack.AddAttribute(68, "ChildContent", (RenderFragment)(item =>
                                        {
                                            item.OpenComponent<MudChip<string>>(69);
                                            // Chip colour matches the title badges: Major orange,
                                            // Minor yellow, and every other severity grey.
                                            item.AddComponentParameter(70, "Class", activeAlarm.Severity == SeverityType.Major ? "orange" : activeAlarm.Severity == SeverityType.Minor ? "yellow" : "grey");
                                            // Chip text is looked up using the severity's enum
                                            // name as the key, e.g. Major uses "Major".
                                            item.AddAttribute(71, "ChildContent", (RenderFragment)(chip => chip.AddContent(72, Loc[activeAlarm.Severity.ToString()].Value)));
                                            item.CloseComponent();
                                        }));
                                        rowStack.CloseComponent();
                                    }));
                                    outerStack.CloseComponent();
                                    outerStack.AddMarkupContent(73, "\n");
                                    // The outer stack is vertical, so this source line sits
                                    // beneath the row that holds the code, the name and the
                                    // severity chip.
                                    outerStack.OpenComponent<LabelValue>(74);
                                    outerStack.AddComponentParameter(75, "Class", "alarm-code-source");
                                    outerStack.AddComponentParameter(76, "Label", $"{Loc["affectedSystems"]}: ");
                                    outerStack.AddComponentParameter(77, "Value", activeAlarm.Source);
                                    outerStack.AddComponentParameter(78, "Direction", LabelValueDirection.ROW);
                                    outerStack.CloseComponent();
                                }));
                                cardContent.CloseComponent();
                            }));
                            card.CloseComponent();
                        }));
                        content.CloseComponent();
                    }
                    content.CloseElement();
                }
                // This is the exact inverse of the check above, so only one of the card list or
                // the empty-state card renders.
                if (!GetLatestAlarms().Any())
                {
                    content.OpenComponent<MudCard>(79);
                    content.AddComponentParameter(80, "Outlined", true);
                    content.AddComponentParameter(81, "Class", "noActiveAlarm py-3");
                    content.AddAttribute(82, "ChildContent", (RenderFragment)(card =>
                    {
                        card.OpenComponent<MudText>(83);
                        card.AddComponentParameter(84, "Typo", Typo.h5);
                        card.AddAttribute(85, "ChildContent", (RenderFragment)(text => text.AddContent(86, $"{Loc["noActiveAlarm"]}")));
                        card.CloseComponent();
                    }));
                    content.CloseComponent();
                }
                // The action row comes after both branches, so admins see View all even when there
                // are no alarms.
                if (IsDeviceAdmin)
                {
                    content.OpenComponent<MudCardActions>(87);
                    content.AddComponentParameter(88, "Class", "d-flex justify-center");
                    content.AddAttribute(89, "ChildContent", (RenderFragment)(actions =>
                    {
                        actions.OpenComponent<MudButton>(90);
                        actions.AddComponentParameter(91, "Variant", Variant.Text);
                        actions.AddComponentParameter(92, "Class", "mt-4 view-all");
                        // Wraps the parameterless Action as a click callback with this component
                        // as receiver; the mouse event args are discarded.
                        actions.AddComponentParameter(93, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, GoToEvents));
                        actions.AddAttribute(94, "ChildContent", (RenderFragment)(button => button.AddContent(95, $"{Loc["ViewAll"]}")));
                        actions.CloseComponent();
                    }));
                    content.CloseComponent();
                }
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }
	}
}
