/*
 * Builds a sticky header for the forecast view from MudBlazor stacks. When Detail's status reports
 * online, a first row shows live power readings from EnergyFlow, with one LiveValueChip per
 * reading. Grid and home chips are always present, while PV, EV AC, EV DC and battery chips appear
 * only when their value is set. A second row appears in every state and lays out the historical,
 * live and forecast period labels. All visible text comes from Loc lookups, and each render
 * rebuilds the tree from the current parameter values.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services;
using Torrinix.AdminPortal.Services.Extensions;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Status.Forecast;

using DeviceDetail = Torrinix.AdminPortal.Models.DeviceDetail;

public class ForecastHeader : SelmelixComponent
{
	/// <summary>
	/// Starts as a new object, so a render that runs before the parent supplies Detail still has an
	/// instance to read Status from; only Status is used here.
	/// </summary>
	[Parameter]
	public DeviceDetail Detail { get; set; } = new();

	/// <summary>
	/// Also starts as a new object, so the readings below always have an instance to read; a null
	/// power field decides whether a chip appears or which fallback text it gets.
	/// </summary>
	[Parameter]
	public DeviceEnergy EnergyFlow { get; set; } = new();

	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		// The integer in each builder call is a fixed sequence number that Blazor uses to match
		// output between renders, so each call keeps its own number even inside the conditional
		// branches.
		builder.OpenComponent<MudStack>(0);
		builder.AddComponentParameter(1, "Spacing", 0);
		builder.AddComponentParameter(2, "Class", @"sticky");
		builder.AddAttribute(3, "ChildContent", (RenderFragment)((__builder2) =>
		{
			// Any status for which IsOnline is false drops the whole live row and leaves only the
			// period label row below.
			if (Detail.Status.IsOnline())
			{
				__builder2.OpenComponent<MudStack>(4);
				__builder2.AddComponentParameter(5, "Row", true);
				__builder2.AddComponentParameter(6, "Spacing", 2);
				__builder2.AddComponentParameter(7, "AlignItems", (AlignItems?)AlignItems.Center);
				__builder2.AddComponentParameter(8, "Class", @"live pl-8 py-1 flex-wrap");
				__builder2.AddAttribute(9, "ChildContent", (RenderFragment)((__builder3) =>
				{
					__builder3.OpenComponent<MudText>(10);
					__builder3.AddComponentParameter(11, "Typo", Typo.h2);
					__builder3.AddComponentParameter(12, "Style", @"color:#81868B");
					__builder3.AddAttribute(13, "ChildContent", (RenderFragment)((__builder4) =>
					{
						__builder4.AddContent(14, (string)Loc["live"]);
						__builder4.AddMarkupContent(15, ":\n            ");
					}));
					__builder3.CloseComponent();
					__builder3.AddMarkupContent(16, "\n\n            ");
					__builder3.OpenComponent<LiveValueChip>(17);
					__builder3.AddComponentParameter(18, "Color", "grid");
					__builder3.AddComponentParameter(19, "Label1", (string)Loc["utility.meter.load"]);
					// A reading of 3.456 gives "3.46 kW" through the "0.00" format. A null reading
					// gives "0.00" with no unit, which is still non-empty, so LiveValueChip shows
					// it.
					__builder3.AddComponentParameter(20, "Value1", (EnergyFlow.GridPower != null) ? (EnergyFlow.GridPower?.ToString("0.00") + " kW") : "0.00");
					__builder3.CloseComponent();
					__builder3.AddMarkupContent(21, "\n\n            ");
					__builder3.OpenComponent<LiveValueChip>(22);
					__builder3.AddComponentParameter(23, "Color", "home");
					__builder3.AddComponentParameter(24, "Label1", (string)Loc["home.load"]);
					__builder3.AddComponentParameter(25, "Value1", (EnergyFlow.HomePower != null) ? (EnergyFlow.HomePower?.ToString("0.00") + " kW") : "0.00");
					__builder3.CloseComponent();

					// Each remaining chip is added only when its field is non-null, so a device
					// with none of these readings shows just grid and home.
					if (EnergyFlow.PvPower != null)
					{
						__builder3.OpenComponent<LiveValueChip>(26);
						__builder3.AddComponentParameter(27, "Color", "pv");
						__builder3.AddComponentParameter(28, "Label1", (string)Loc["pv"]);
						__builder3.AddComponentParameter(29, "Value1", EnergyFlow.PvPower.Value.ToString("0.00") + " kW");
						__builder3.CloseComponent();
					}

					if (EnergyFlow.EvAcPower != null)
					{
						__builder3.OpenComponent<LiveValueChip>(30);
						__builder3.AddComponentParameter(31, "Color", "evac");
						__builder3.AddComponentParameter(32, "Label1", (string)Loc["EVAC"]);
						__builder3.AddComponentParameter(33, "Value1", EnergyFlow.EvAcPower.Value.ToString("0.00") + " kW");
						__builder3.CloseComponent();
					}

					if (EnergyFlow.EvDcPower != null)
					{
						__builder3.OpenComponent<LiveValueChip>(34);
						__builder3.AddComponentParameter(35, "Color", "evdc");
						__builder3.AddComponentParameter(36, "Label1", (string)Loc["EVDC"]);
						__builder3.AddComponentParameter(37, "Value1", EnergyFlow.EvDcPower.Value.ToString("0.00") + " kW");
						__builder3.AddComponentParameter(38, "Label2", (string)Loc["common.soc"]);
						// This chip carries a second segment with the SoC label, an arrow from
						// ArrowIcon() and the charge level rounded to whole percent, so 80.6
						// becomes "81%". A null charge level leaves Value2 empty, and
						// LiveValueChip then hides that segment, arrow included.
						__builder3.AddComponentParameter(39, "Arrow", EnergyFlow.EvDcChargingState.ArrowIcon());
						__builder3.AddComponentParameter(40, "Value2", (EnergyFlow.EvDcStateOfCharge == null) ? string.Empty : (EnergyFlow.EvDcStateOfCharge?.ToString("0") + "%"));
						__builder3.CloseComponent();
					}

					// This chip is gated on BatteryState, not BatteryPower. If the power is null,
					// ToString yields null and the concatenation leaves " kW", which is non-empty
					// and still renders.
					if (EnergyFlow.BatteryState != null)
					{
						__builder3.OpenComponent<LiveValueChip>(41);
						__builder3.AddComponentParameter(42, "Color", "ess");
						__builder3.AddComponentParameter(43, "Label1", (string)Loc["ess"]);
						__builder3.AddComponentParameter(44, "Value1", (EnergyFlow.BatteryPower?.ToString("0.00") + " kW"));
						__builder3.AddComponentParameter(45, "Label2", (string)Loc["common.soc"]);
						__builder3.AddComponentParameter(46, "Arrow", EnergyFlow.BatteryState.ArrowIcon());
						// BatterySoc is already text and is shown as given with "%" appended; null
						// or empty leaves Value2 empty and hides the SoC segment.
						__builder3.AddComponentParameter(47, "Value2", (!string.IsNullOrEmpty(EnergyFlow.BatterySoc)) ? (EnergyFlow.BatterySoc + "%") : (string)(string.Empty));
						__builder3.CloseComponent();
					}
				}));
				__builder2.CloseComponent();
			}

			// Empty MudText components open and close this row, so SpaceBetween spreads five items
			// and the three labels sit between two empty ends.
			__builder2.OpenComponent<MudStack>(48);
			__builder2.AddComponentParameter(49, "Row", true);
			__builder2.AddComponentParameter(50, "Justify", (Justify?)Justify.SpaceBetween);
			__builder2.AddComponentParameter(51, "AlignItems", (AlignItems?)AlignItems.Center);
			__builder2.AddComponentParameter(52, "Class", @"period-label pl-10");
			__builder2.AddAttribute(53, "ChildContent", (RenderFragment)((__builder3) =>
			{
				__builder3.OpenComponent<MudText>(54);
				__builder3.CloseComponent();
				__builder3.AddMarkupContent(55, "\n         ");
				__builder3.OpenComponent<MudText>(56);
				__builder3.AddComponentParameter(57, "Typo", Typo.h2);
				__builder3.AddComponentParameter(58, "Style", @"color:#E9F3FD");
				__builder3.AddAttribute(59, "ChildContent", (RenderFragment)((__builder4) =>
				{
					__builder4.AddContent(60, (string)Loc["historical"]);
				}));
				__builder3.CloseComponent();
				__builder3.AddMarkupContent(61, "\n        ");
				// The live label is wrapped in a chip, unlike the plain-text historical and
				// forecast labels beside it.
				__builder3.OpenComponent<MudChip<string>>(62);
				__builder3.AddComponentParameter(63, "Style", @"color:#81868B");
				__builder3.AddComponentParameter(64, "Class", @"live-label px-8");
				__builder3.AddAttribute(65, "ChildContent", (RenderFragment)((__builder4) =>
				{
					__builder4.OpenComponent<MudText>(66);
					__builder4.AddComponentParameter(67, "Typo", Typo.h2);
					__builder4.AddAttribute(68, "ChildContent", (RenderFragment)((__builder5) =>
					{
						__builder5.AddContent(69, (string)Loc["live"]);
					}));
					__builder4.CloseComponent();
				}));
				__builder3.CloseComponent();
				__builder3.AddMarkupContent(70, "\n        ");
				__builder3.OpenComponent<MudText>(71);
				__builder3.AddComponentParameter(72, "Typo", Typo.h2);
				__builder3.AddComponentParameter(73, "Style", @"color:#B9C5D1");
				__builder3.AddAttribute(74, "ChildContent", (RenderFragment)((__builder4) =>
				{
					__builder4.AddContent(75, (string)Loc["forecast"]);
				}));
				__builder3.CloseComponent();
				__builder3.AddMarkupContent(76, "\n        ");
				__builder3.OpenComponent<MudText>(77);
				__builder3.CloseComponent();
			}));
			__builder2.CloseComponent();
		}));
		builder.CloseComponent();
	}
}
