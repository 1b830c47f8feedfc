/*
 * Renders a live energy-flow panel for one station device as a Blazor render tree inside a flat
 * MudBlazor card with a localized title. The card body has three rows: PV, home and battery tiles
 * at the top; DC and AC charger cards around a net-zero figure in the middle; and a grid tile at
 * the bottom. Absolutely positioned SVG lines and bubble divs sit between the rows. Each line is
 * drawn dashed or solid, and each bubble is shown, sized or hidden, from the readings in
 * EnergyFlow and the installed equipment in EnergyFlowConfig. Most live values are also gated on
 * DeviceIsOnline(), so an offline device falls back to zero labels, "not-active" classes and
 * "d-none". All data, labels, class strings and display strings come from members of
 * DeviceEnergyFlowBase; this class declares no state of its own and reads them on each render.
 */
#pragma warning disable 1591

namespace Torrinix.AdminPortal.Shared.Components.StationMonitoring
{
    using System;
    using MudBlazor;
    using Torrinix.Actors.Devices.Selmelix.Components;
    using Torrinix.Actors.Devices.ElectricVehicles;
    using Torrinix.AdminPortal.Services.Extensions;

    /// <summary>
    /// Contributes only markup. Every reading, class string and display string it shows must exist
    /// on DeviceEnergyFlowBase, so a new value is added there first and then referenced here.
    /// </summary>
    public class DeviceEnergyFlow : DeviceEnergyFlowBase
    {
        /// <summary>
        /// Blazor calls this on each render and diffs the result against the previous tree. The
        /// integer first argument of each Open and Add call is a sequence number tied to that call
        /// site. The numbers rise in source order, and each branch of an if gets its own, so the
        /// diff can tell which branch produced a frame. Keep them literal and unique when editing;
        /// gaps are allowed.
        /// </summary>
        protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "energy-flow ef-style");
            // This valueless attribute is repeated on each HTML element opened in this method and
            // inside each markup string, but not on the MudBlazor components. An element added
            // without it will not match any selector that requires it.
            __builder.AddAttribute(2, "b-bvlhusv7zc");
            // Outlined false and Elevation 0 make MudBlazor draw the card with neither outline nor
            // shadow; its look comes from the card-wrapper and status-panel classes.
            __builder.OpenComponent<global::MudBlazor.MudCard>(3);
            __builder.AddComponentParameter(4, "Outlined", false);
            __builder.AddComponentParameter(5, "Class", "card-wrapper status-panel");
            __builder.AddComponentParameter(6, "Elevation", 0);
            // RenderFragment parameters such as ChildContent are lambdas. Their bodies run when
            // the receiving MudBlazor component renders its content, so the EnergyFlow values
            // inside them are read at that moment. Each nesting level has its own builder
            // (__builder2 to __builder4) and must close exactly what it opens.
            __builder.AddAttribute(7, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<global::MudBlazor.MudCardHeader>(8);
                __builder2.AddAttribute(9, "CardHeaderContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<global::MudBlazor.MudText>(10);
                    __builder3.AddComponentParameter(11, "Typo", Typo.h2);
                    __builder3.AddAttribute(12, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        // The title comes from Loc under the key "liveview". The keys "DC",
                        // "netzero", "AC" and "curtail" are looked up the same way further down,
                        // while "kW", "%", "Mi" and "+" are literal text.
                        __builder4.AddContent(13, Loc["liveview"]);
                    }
                    ));
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
                // These newline-and-space strings become whitespace text between sibling nodes.
                // They take sequence numbers like any other frame, so one can be removed without
                // renumbering the rest, but its number must not be reused.
                __builder2.AddMarkupContent(14, "\n        ");
                __builder2.OpenComponent<global::MudBlazor.MudDivider>(15);
                __builder2.AddComponentParameter(16, "DividerType", DividerType.Middle);
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(17, "\n        ");
                __builder2.OpenComponent<global::MudBlazor.MudCardContent>(18);
                __builder2.AddComponentParameter(19, "Class", "card-content-wrapper");
                __builder2.AddAttribute(20, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenElement(21, "div");
                    __builder3.AddAttribute(22, "class", "container");
                    __builder3.AddAttribute(23, "b-bvlhusv7zc");
                    __builder3.OpenElement(24, "div");
                    __builder3.AddAttribute(25, "class", "flex-row flex-grow-1 ef-content");
                    __builder3.AddAttribute(26, "style", "width:100%;");
                    __builder3.AddAttribute(27, "b-bvlhusv7zc");
                    // The first block holds the logo and three status icons. Each icon stays in
                    // the tree and is hidden with d-none rather than removed, so only its Class
                    // parameter changes between renders.
                    __builder3.OpenElement(28, "div");
                    __builder3.AddAttribute(29, "b-bvlhusv7zc");
                    __builder3.OpenComponent<global::MudBlazor.MudImage>(30);
                    __builder3.AddComponentParameter(31, "Class", "logo-selmelix");
                    __builder3.AddComponentParameter(32, "Src", "images/energyflow/logo-ef.png");
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(33, "\n                        ");
                    __builder3.OpenComponent<global::MudBlazor.MudImage>(34);
                    __builder3.AddComponentParameter(35, "id", "blackout-mode");
                    // Shown as a top icon only when BlackoutMode equals true and the device is
                    // online; any other value gives d-none. The charging-with-sun and power-boost
                    // icons below test their own flags the same way, independently, so all three
                    // can appear together.
                    __builder3.AddComponentParameter(36, "Class", 
                        EnergyFlow.BlackoutMode == true && DeviceIsOnline() ? "top-icon" : "d-none"
                    );
                    __builder3.AddComponentParameter(37, "Src", "images/energyflow/blackout-mode.png");
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(38, "\n                        ");
                    __builder3.OpenComponent<global::MudBlazor.MudImage>(39);
                    __builder3.AddComponentParameter(40, "id", "charging-with-sun");
                    __builder3.AddComponentParameter(41, "Class", 
                        EnergyFlow.ChargingWithSun == true && DeviceIsOnline() ? "top-icon" : "d-none"
                    );
                    __builder3.AddComponentParameter(42, "Src", "images/energyflow/charging-with-sun.png");
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(43, "\n                        ");
                    __builder3.OpenComponent<global::MudBlazor.MudImage>(44);
                    __builder3.AddComponentParameter(45, "id", "powerboost-mode");
                    __builder3.AddComponentParameter(46, "Class", 
                        EnergyFlow.PowerBoostMode == true && DeviceIsOnline() ? "top-icon" : "d-none"
                    );
                    __builder3.AddComponentParameter(47, "Src", "images/energyflow/power-boost.png");
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(48, "\n\n                    ");
                    __builder3.OpenElement(49, "div");
                    __builder3.AddAttribute(50, "class", "device-top d-flex");
                    __builder3.AddAttribute(51, "style", "height:20%;");
                    __builder3.AddAttribute(52, "b-bvlhusv7zc");
                    __builder3.OpenElement(53, "div");
                    __builder3.AddAttribute(54, "id", "pv-device-icon");
                    // The top row has three tiles: PV, home and battery. A tile is dimmed with
                    // not-active when its power value is null or the device is offline. A reading
                    // of exactly 0 still counts as active, because only null is tested.
                    __builder3.AddAttribute(55, "class", 
                        EnergyFlow.PvPower != null && DeviceIsOnline() ? "device-icon" : "device-icon not-active"
                    );
                    __builder3.AddAttribute(56, "b-bvlhusv7zc");
                    __builder3.OpenComponent<global::MudBlazor.MudImage>(57);
                    __builder3.AddComponentParameter(58, "Class", "device-top-image");
                    __builder3.AddComponentParameter(59, "Src", "images/energyflow/pv.png");
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(60, "\n                            ");
                    __builder3.OpenComponent<global::MudBlazor.MudText>(61);
                    __builder3.AddComponentParameter(62, "Typo", Typo.h2);
                    __builder3.AddComponentParameter(63, "Class", "device-label");
                    __builder3.AddAttribute(64, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        // Formats the PV power with two decimals and a kW suffix, so 12.5 becomes
                        // "12.50 kW"; the decimal separator follows the current thread culture.
                        // Null or offline shows the fixed text "0.00 kW", so a missing value and a
                        // true zero look the same. The home and battery labels below repeat this
                        // rule.
                        __builder4.AddContent(65, 
                            EnergyFlow.PvPower != null && DeviceIsOnline() ? EnergyFlow.PvPower.Value.ToString("0.00") + " kW" : "0.00 kW"
                        );
                    }
                    ));
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(66, "\n                        ");
                    __builder3.OpenElement(67, "div");
                    __builder3.AddAttribute(68, "class", 
                        EnergyFlow.HomePower != null && DeviceIsOnline() ? "device-icon" : "device-icon not-active"
                    );
                    __builder3.AddAttribute(69, "b-bvlhusv7zc");
                    __builder3.OpenComponent<global::MudBlazor.MudImage>(70);
                    __builder3.AddComponentParameter(71, "Class", "device-top-image");
                    __builder3.AddComponentParameter(72, "Src", "images/energyflow/home.png");
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(73, "\n                            ");
                    __builder3.OpenComponent<global::MudBlazor.MudText>(74);
                    __builder3.AddComponentParameter(75, "Typo", Typo.h2);
                    __builder3.AddComponentParameter(76, "Class", "device-label");
                    __builder3.AddAttribute(77, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.AddContent(78, 
                            EnergyFlow.HomePower != null && DeviceIsOnline() ? EnergyFlow.HomePower.Value.ToString("0.00") + " kW" : "0.00 kW"
                        );
                    }
                    ));
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(79, "\n                        ");
                    __builder3.OpenElement(80, "div");
                    __builder3.AddAttribute(81, "id", "battery-device-icon");
                    __builder3.AddAttribute(82, "class", 
                        EnergyFlow.BatteryPower != null && DeviceIsOnline() ? "device-icon" : "device-icon not-active"
                    );
                    __builder3.AddAttribute(83, "b-bvlhusv7zc");
                    __builder3.OpenComponent<global::MudBlazor.MudImage>(84);
                    __builder3.AddComponentParameter(85, "Class", "device-top-image");
                    __builder3.AddComponentParameter(86, "Src", "images/energyflow/battery.png");
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(87, "\n                            ");
                    __builder3.OpenComponent<global::MudBlazor.MudText>(88);
                    __builder3.AddComponentParameter(89, "Typo", Typo.h2);
                    __builder3.AddComponentParameter(90, "Class", "device-label");
                    __builder3.AddAttribute(91, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.AddContent(92, 
                            EnergyFlow.BatteryPower != null && DeviceIsOnline() ? EnergyFlow.BatteryPower.Value.ToString("0.00") + " kW" : "0.00 kW"
                        );
                    }
                    ));
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.CloseElement();

                    // Connector lines are drawn only for equipment that EnergyFlowConfig marks as
                    // present; a missing PV or battery gets no line at all. Each line has a dashed
                    // variant with stroke-dasharray "8 8" and a solid variant without it. None of
                    // the line choices consult DeviceIsOnline().
                    if (EnergyFlowConfig.Pv.IsInstalled)
                    {
                        // Dashed only when PvPower equals 0 and PvState is not Online. A null
                        // PvPower does not compare equal to 0, so null power with the inverter
                        // offline still gives the solid line, and 0 power with the state Online is
                        // solid too.
                        if (EnergyFlow.PvPower == 0 && EnergyFlow.PvState != CommunicationState.Online) 
                        {
                            __builder3.AddMarkupContent(93, "<div class=\"absolute pv-wave-line\" b-bvlhusv7zc><svg width=\"100%\" height=\"100%\" viewBox=\"0 0 168 121\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-bvlhusv7zc><path d=\"M166.741 120.21C141.141 26.8766 25.4081 105.81 1.94141 0.743288\" stroke=\"#4F565D\" stroke-width=\"2.5\" stroke-dasharray=\"8 8\" b-bvlhusv7zc></path></svg></div>");
                        }
                        else
                        {
                            __builder3.AddMarkupContent(94, "<div class=\"absolute pv-wave-line\" b-bvlhusv7zc><svg width=\"100%\" height=\"100%\" viewBox=\"0 0 169 121\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-bvlhusv7zc><path d=\"M166.889 119.946C141.289 26.613 25.5555 105.546 2.08887 0.479616\" stroke=\"#4F565D\" stroke-width=\"2.5\" b-bvlhusv7zc></path></svg></div>");
                        }
                    }
                    if (EnergyFlowConfig.Ess.IsInstalled)
                    {
                        // Dashed when BatteryPower equals 0 and
                        // BatteryState.IsInstalledDisconnected() is true. Any other combination,
                        // including a null power, draws the solid line.
                        if ((EnergyFlow.BatteryPower == 0 && EnergyFlow.BatteryState.IsInstalledDisconnected()))
                        {
                            __builder3.AddMarkupContent(95, "<div class=\"absolute bat-wave-line\" b-bvlhusv7zc><svg width=\"100%\" height=\"100%\" viewBox=\"0 0 168 113\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-bvlhusv7zc><path d=\"M1.79765 112.211C27.3976 25.5443 143.131 98.8395 166.598 1.2776\" stroke=\"#4F565D\" stroke-width=\"2.5\" stroke-dasharray=\"8 8\" b-bvlhusv7zc></path></svg></div>");
                        }
                        else
                        {
                            __builder3.AddMarkupContent(96, "<div class=\"absolute bat-wave-line\" b-bvlhusv7zc><svg width=\"100%\" height=\"100%\" viewBox=\"0 0 168 113\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-bvlhusv7zc><path d=\"M1.94511 111.947C27.5451 25.2806 143.278 98.5758 166.745 1.01393\" stroke=\"#4F565D\" stroke-width=\"2.5\" b-bvlhusv7zc></path></svg></div>");
                        }
                    }
                    // The DC and AC lines are gated by the configured port type rather than an
                    // IsInstalled flag: NoDCPort or NoACPort suppresses the line. The dashing then
                    // depends only on IsDisconnected() for the matching charging state, not on any
                    // power value.
                    if (EnergyFlowConfig.Ev.EvDcType != EvDcChargingProtocol.NoDCPort)
                    {
                        if (EnergyFlow.EvDcChargingState.IsDisconnected())
                        {
                            __builder3.AddMarkupContent(97, "<div class=\"absolute left-side-line\" b-bvlhusv7zc><svg width=\"100%\" height=\"100%\" viewBox=\"0 0 168 3\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-bvlhusv7zc><path d=\"M0.0615234 2.11328L218.853 2.11326\" stroke=\"#4F565D\" stroke-width=\"3\" stroke-dasharray=\"8 8\" b-bvlhusv7zc></path></svg></div>");
                        }
                        else
                        {
                            __builder3.AddMarkupContent(98, "<div class=\"absolute left-side-line\" b-bvlhusv7zc><svg width=\"100%\" height=\"100%\" viewBox=\"0 0 219 3\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-bvlhusv7zc><path d=\"M0.0615234 2.11328L218.853 2.11326\" stroke=\"#4F565D\" stroke-width=\"3\" b-bvlhusv7zc></path></svg></div>");
                        }
                    }
                    if (EnergyFlowConfig.Ev.EvAcType != EvAcChargingProtocol.NoACPort)
                    {
                        if (EnergyFlow.EvAcChargingState.IsDisconnected())
                        {
                            __builder3.AddMarkupContent(99, "<div class=\"absolute right-side-line\" b-bvlhusv7zc><svg width=\"100%\" height=\"100%\" viewBox=\"0 0 168 3\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-bvlhusv7zc><path d=\"M0.0615234 2.11328L218.853 2.11326\" stroke=\"#4F565D\" stroke-width=\"3\" stroke-dasharray=\"8 8\" b-bvlhusv7zc></path></svg></div>");
                        }
                        else
                        {
                            __builder3.AddMarkupContent(100, "<div class=\"absolute right-side-line\" b-bvlhusv7zc><svg width=\"100%\" height=\"100%\" viewBox=\"0 0 219 3\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-bvlhusv7zc><path d=\"M0.0615234 2.11328L218.853 2.11326\" stroke=\"#4F565D\" stroke-width=\"3\" b-bvlhusv7zc></path></svg></div>");
                        }
                    }

                    // The vertical top line is drawn on every render, whatever the configuration
                    // or connection state. The whitespace at the end of the string separates it
                    // from the home bubble.
                    __builder3.AddMarkupContent(101, "<div class=\"absolute top-line\" b-bvlhusv7zc><svg width=\"100%\" height=\"100%\" viewBox=\"0 0 30 120\" xmlns=\"http://www.w3.org/2000/svg\" b-bvlhusv7zc><line x1=\"15\" x2=\"15\" y1=\"0\" y2=\"120\" stroke=\"#4F565D\" stroke-width=\"3\" b-bvlhusv7zc></line></svg></div>\n\n                    ");
                    __builder3.OpenElement(102, "div");
                    __builder3.AddAttribute(103, "id", "home-bubble");
                    // The bubbles are sibling divs in the same container; each is visible only
                    // while its flow condition holds and otherwise carries d-none. The home bubble
                    // needs HomePower non-null, above 0 and the device online, and it has a single
                    // size.
                    __builder3.AddAttribute(104, "class", 
                        EnergyFlow.HomePower != null && EnergyFlow.HomePower > 0 && DeviceIsOnline() ? "circle circle-home" : "d-none"
                    );
                    __builder3.AddAttribute(105, "b-bvlhusv7zc");
                    __builder3.AddMarkupContent(106, "<div class=\"inner-circle\" b-bvlhusv7zc></div>\n                        <div class=\"circle-shadow\" b-bvlhusv7zc></div>");
                    __builder3.CloseElement();

                    if (EnergyFlowConfig.Pv.IsInstalled)
                    {
                        __builder3.OpenElement(107, "div");
                        __builder3.AddAttribute(108, "id", "pv-bubble");
                        // The PV bubble needs a non-null PvPower above 0, PvState Online and the
                        // device online. Power above 4 selects the big variant: 4.5 gives
                        // "big-circle circle-pv", while 4 exactly or 2.0 give "circle circle-pv".
                        // The battery and EV bubbles below use the same over-4 threshold.
                        __builder3.AddAttribute(109, "class", 
                            EnergyFlow.PvPower != null && EnergyFlow.PvState == CommunicationState.Online && EnergyFlow.PvPower > 0 && DeviceIsOnline() ? EnergyFlow.PvPower > 4 ? "big-circle circle-pv" : "circle circle-pv" : "d-none"
                        );
                        __builder3.AddAttribute(110, "b-bvlhusv7zc");
                        __builder3.AddMarkupContent(111, "<div class=\"inner-circle\" b-bvlhusv7zc></div>\n                            <div class=\"circle-shadow\" b-bvlhusv7zc></div>");
                        __builder3.CloseElement();
                    }
                    if (EnergyFlowConfig.Ess.IsInstalled)
                    {
                        __builder3.OpenElement(112, "div");
                        __builder3.AddAttribute(113, "id", "battery-bubble");
                        // Battery charging and discharging use two separate bubbles chosen by
                        // BatteryState, so at most one is visible at a time. Both require
                        // BatteryPower above 0, so the direction comes from the state, not from
                        // the sign of the power. For example, a Charging state with power -1 shows
                        // neither bubble.
                        __builder3.AddAttribute(114, "class", 
                            EnergyFlow.BatteryState == ChargingState.Charging && EnergyFlow.BatteryPower > 0 && DeviceIsOnline() ? EnergyFlow.BatteryPower > 4 ? "big-circle circle-bat-charging" : "circle circle-bat-charging" : "d-none"
                        );
                        __builder3.AddAttribute(115, "b-bvlhusv7zc");
                        __builder3.AddMarkupContent(116, "<div class=\"inner-circle\" b-bvlhusv7zc></div>\n                            <div class=\"circle-shadow\" b-bvlhusv7zc></div>");
                        __builder3.CloseElement();
                        __builder3.OpenElement(117, "div");
                        __builder3.AddAttribute(118, "id", "battery-discharging-bubble");
                        __builder3.AddAttribute(119, "class", 
                            EnergyFlow.BatteryState == ChargingState.Discharging && EnergyFlow.BatteryPower > 0 && DeviceIsOnline() ? EnergyFlow.BatteryPower > 4 ? "big-circle circle-bat-discharging" : "circle circle-bat-discharging" : "d-none"
                        );
                        __builder3.AddAttribute(120, "b-bvlhusv7zc");
                        __builder3.AddMarkupContent(121, "<div class=\"inner-circle\" b-bvlhusv7zc></div>\n                            <div class=\"circle-shadow\" b-bvlhusv7zc></div>");
                        __builder3.CloseElement();
                    }
                    if (EnergyFlowConfig.Ev.EvDcType != EvDcChargingProtocol.NoDCPort)
                    {
                        __builder3.OpenElement(122, "div");
                        __builder3.AddAttribute(123, "id", "dc-charging-bubble");
                        // The DC charging bubble also shows while EvDcChargingState is Full,
                        // provided EvDcPower is still above 0. The discharging bubble below
                        // accepts Discharging only.
                        __builder3.AddAttribute(124, "class", 
                            (EnergyFlow.EvDcChargingState == ChargingState.Charging || EnergyFlow.EvDcChargingState == ChargingState.Full) && EnergyFlow.EvDcPower > 0 && DeviceIsOnline() ? EnergyFlow.EvDcPower > 4 ? "big-circle circle-dc-charging" : "circle circle-dc-charging" : "d-none"
                        );
                        __builder3.AddAttribute(125, "b-bvlhusv7zc");
                        __builder3.AddMarkupContent(126, "<div class=\"inner-circle\" b-bvlhusv7zc></div>\n                            <div class=\"circle-shadow\" b-bvlhusv7zc></div>");
                        __builder3.CloseElement();
                        __builder3.AddMarkupContent(127, "\n                        ");
                        __builder3.OpenElement(128, "div");
                        __builder3.AddAttribute(129, "id", "dc-discharging-bubble");
                        __builder3.AddAttribute(130, "class", 
                            EnergyFlow.EvDcChargingState == ChargingState.Discharging && EnergyFlow.EvDcPower > 0 && DeviceIsOnline() ? EnergyFlow.EvDcPower > 4 ? "big-circle circle-dc-discharging" : "circle circle-dc-discharging" : "d-none"
                        );
                        __builder3.AddAttribute(131, "b-bvlhusv7zc");
                        __builder3.AddMarkupContent(132, "<div class=\"inner-circle\" b-bvlhusv7zc></div>\n                            <div class=\"circle-shadow\" b-bvlhusv7zc></div>");
                        __builder3.CloseElement();
                    }
                    if (EnergyFlowConfig.Ev.EvAcType != EvAcChargingProtocol.NoACPort)
                    {
                        __builder3.OpenElement(133, "div");
                        __builder3.AddAttribute(134, "id", "ac-bubble");
                        // The AC side has a single bubble and no discharging counterpart; it
                        // accepts the Charging state alone, with EvAcPower above 0 and the device
                        // online.
                        __builder3.AddAttribute(135, "class", 
                            EnergyFlow.EvAcChargingState == ChargingState.Charging && EnergyFlow.EvAcPower > 0 && DeviceIsOnline() ? EnergyFlow.EvAcPower > 4 ? "big-circle circle-ac-charging" : "circle circle-ac-charging" : "d-none"
                        );
                        __builder3.AddAttribute(136, "b-bvlhusv7zc");
                        __builder3.AddMarkupContent(137, "<div class=\"inner-circle\" b-bvlhusv7zc></div>\n                            <div class=\"circle-shadow\" b-bvlhusv7zc></div>");
                        __builder3.CloseElement();
                    }
                    __builder3.OpenElement(138, "div");
                    // The grid direction comes from the sign of GridPower: 2.0 gives circle-grid,
                    // -2.0 gives circle-grid-export, and 0 or null hides the bubble. It is also
                    // hidden whenever BlackoutMode equals true, even if the grid still reports a
                    // value. This bubble is rendered regardless of configuration.
                    __builder3.AddAttribute(139, "class", 
                        EnergyFlow.GridPower != null && EnergyFlow.GridPower != 0 && DeviceIsOnline() && EnergyFlow.BlackoutMode != true ? EnergyFlow.GridPower > 0 ? "circle circle-grid" : "circle circle-grid-export" : "d-none"
                    );
                    __builder3.AddAttribute(140, "b-bvlhusv7zc");
                    __builder3.AddMarkupContent(141, "<div class=\"inner-circle\" b-bvlhusv7zc></div>\n                        <div class=\"circle-shadow\" b-bvlhusv7zc></div>");
                    __builder3.CloseElement();

                    // In blackout with the device online, the red broken-line graphic takes the
                    // place of the grey bottom connector. The two branches exclude each other, so
                    // exactly one of them is rendered.
                    if (EnergyFlow.BlackoutMode == true && DeviceIsOnline())
                    {
                        __builder3.AddMarkupContent(142, "<div class=\"absolute blackout-line\" b-bvlhusv7zc><svg width=\"100%\" height=\"100%\" viewBox=\"0 0 24 118\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-bvlhusv7zc><path d=\"M20.4111 77.2461L20.4111 117.988\" stroke=\"#FF0000\" stroke-width=\"2.5\" b-bvlhusv7zc></path>\n                                <path d=\"M2.02686 46.2549L20.4124 76.0578\" stroke=\"#FF0000\" stroke-width=\"2.5\" b-bvlhusv7zc></path>\n                                <path d=\"M20.4111 0.413086L20.4111 39.3192\" stroke=\"#FF0000\" stroke-width=\"2.5\" b-bvlhusv7zc></path>\n                                <circle cx=\"20.4118\" cy=\"40.321\" r=\"3.46158\" fill=\"#FF0000\" b-bvlhusv7zc></circle>\n                                <circle cx=\"20.4118\" cy=\"77.2458\" r=\"3.46158\" fill=\"#FF0000\" b-bvlhusv7zc></circle></svg></div>");
                    }
                    else
                    {
                        __builder3.AddMarkupContent(143, "<div class=\"absolute bottom-line\" b-bvlhusv7zc><svg width=\"100%\" height=\"100%\" viewBox=\"0 0 30 120\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-bvlhusv7zc><line x1=\"15\" x2=\"15\" y1=\"0\" y2=\"120\" stroke=\"#4F565D\" stroke-width=\"3\" b-bvlhusv7zc></line></svg></div>");
                    }

                    // The middle row, 46 percent high against the top row's 20, holds the DC card,
                    // the net-zero box and the AC card in that order. Each car card always renders
                    // its label and car image; only the power text and the progress block depend
                    // on the port type. The label, image, power and panel classes and the display
                    // strings are inherited values, not computed here.
                    __builder3.OpenElement(144, "div");
                    __builder3.AddAttribute(145, "class", "device-middle d-flex");
                    __builder3.AddAttribute(146, "style", "height:46%");
                    __builder3.AddAttribute(147, "b-bvlhusv7zc");
                    __builder3.OpenElement(148, "div");
                    __builder3.AddAttribute(149, "class", "rectangle-background");
                    __builder3.AddAttribute(150, "b-bvlhusv7zc");
                    __builder3.OpenElement(151, "div");
                    __builder3.AddAttribute(152, "class", "rectangle-content");
                    __builder3.AddAttribute(153, "b-bvlhusv7zc");
                    __builder3.OpenElement(154, "div");
                    __builder3.AddAttribute(155, "class", "car-container");
                    __builder3.AddAttribute(156, "b-bvlhusv7zc");
                    __builder3.OpenComponent<global::MudBlazor.MudText>(157);
                    __builder3.AddComponentParameter(158, "Typo", Typo.h2);
                    __builder3.AddComponentParameter(159, "Class", DcLabelClass);
                    __builder3.AddAttribute(160, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.AddContent(161, Loc["DC"]);
                    }
                    ));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(162, "\n                                    ");
                    __builder3.OpenComponent<global::MudBlazor.MudImage>(163);
                    __builder3.AddComponentParameter(164, "Class", DcCarClass);
                    __builder3.AddComponentParameter(165, "Src", "images/energyflow/car.png");
                    __builder3.CloseComponent();
                    // The DC power text and the whole progress block are left out when EvDcType is
                    // NoDCPort, while the label and car image remain.
                    if (EnergyFlowConfig.Ev.EvDcType != EvDcChargingProtocol.NoDCPort)
                    {
                        __builder3.OpenComponent<global::MudBlazor.MudText>(166);
                        __builder3.AddComponentParameter(167, "Typo", Typo.h2);
                        __builder3.AddComponentParameter(168, "Class", DcPowerClass);
                        __builder3.AddAttribute(169, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                            __builder4.AddContent(170, DcPowerDisplay);
                        }
                        ));
                        __builder3.CloseComponent();
                    }
                    __builder3.CloseElement();
                    if (EnergyFlowConfig.Ev.EvDcType != EvDcChargingProtocol.NoDCPort)
                    {
                        __builder3.OpenElement(171, "div");
                        __builder3.AddAttribute(172, "style", "position:relative;");
                        __builder3.AddAttribute(173, "b-bvlhusv7zc");
                        // The label over the ring appears only while IsSessionOn() holds for the
                        // DC state and the device is online; outside a session only the rings are
                        // drawn.
                        if (EnergyFlow.EvDcChargingState.IsSessionOn() && DeviceIsOnline())
                        {
                            __builder3.OpenElement(174, "div");
                            __builder3.AddAttribute(175, "class", "progress-label");
                            __builder3.AddAttribute(176, "b-bvlhusv7zc");
                            __builder3.OpenElement(177, "div");
                            __builder3.AddAttribute(178, "class", "power-value-container");
                            __builder3.AddAttribute(179, "b-bvlhusv7zc");
                            // Within a session, a null EvDcStateOfCharge shows pause bars and a
                            // dash instead of a percentage. Otherwise, either the same pause bars
                            // (when IsDcChargingPaused) or the DcChargingDirectionIcon text comes
                            // first, followed by DcStateOfChargeDisplay and a % sign.
                            if (EnergyFlow.EvDcChargingState.IsSessionOn() && DeviceIsOnline() && EnergyFlow.EvDcStateOfCharge == null)
                            {
                                __builder3.AddMarkupContent(180, "<svg width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-bvlhusv7zc><path d=\"M6.66667 2.66711H4V13.3338H6.66667V2.66711Z\" fill=\"#1C91FF\" b-bvlhusv7zc></path>\n                                                            <path d=\"M12.0002 2.66711H9.3335V13.3338H12.0002V2.66711Z\" fill=\"#1C91FF\" b-bvlhusv7zc></path></svg>\n                                                        ");
                                __builder3.OpenComponent<global::MudBlazor.MudText>(181);
                                __builder3.AddComponentParameter(182, "Class", "progress-font");
                                __builder3.AddComponentParameter(183, "Typo", Typo.h2);
                                __builder3.AddAttribute(184, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                                    __builder4.AddContent(185, "-");
                                }
                                ));
                                __builder3.CloseComponent();
                            }
                            else
                            {
                                if (IsDcChargingPaused)
                                {
                                    __builder3.AddMarkupContent(186, "<svg width=\"16\" height=\"16\" viewBox=\"0 0 16 16\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-bvlhusv7zc><path d=\"M6.66667 2.66711H4V13.3338H6.66667V2.66711Z\" fill=\"#1C91FF\" b-bvlhusv7zc></path>\n                                                                <path d=\"M12.0002 2.66711H9.3335V13.3338H12.0002V2.66711Z\" fill=\"#1C91FF\" b-bvlhusv7zc></path></svg>");
                                }
                                else
                                {
                                    __builder3.OpenComponent<global::MudBlazor.MudText>(187);
                                    __builder3.AddComponentParameter(188, "Class", "progress-arrow");
                                    __builder3.AddComponentParameter(189, "Typo", Typo.h2);
                                    __builder3.AddAttribute(190, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                                        __builder4.AddContent(191, DcChargingDirectionIcon);
                                    }
                                    ));
                                    __builder3.CloseComponent();
                                }
                                __builder3.OpenComponent<global::MudBlazor.MudText>(192);
                                __builder3.AddComponentParameter(193, "Class", "progress-font");
                                __builder3.AddAttribute(194, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                                    __builder4.AddContent(195, DcStateOfChargeDisplay);
                                    __builder4.AddMarkupContent(196, "<span class=\"percentage\" b-bvlhusv7zc>%</span>");
                                }
                                ));
                                __builder3.CloseComponent();
                            }
                            __builder3.CloseElement();
                            __builder3.CloseElement();
                        }
                        __builder3.OpenElement(197, "div");
                        __builder3.AddAttribute(198, "class", DcProgressPanelClass);
                        __builder3.AddAttribute(199, "b-bvlhusv7zc");
                        __builder3.AddMarkupContent(200, "<div class=\"absolute white-progress-rectangle\" b-bvlhusv7zc></div>\n                                            ");
                        // Two rings are layered. This dark one with Value 100 fills the whole
                        // circle as a background track, and the Info-coloured ring drawn over it
                        // shows progress. MudProgressCircular measures Value against its default 0
                        // to 100 range, so a state of charge of 65 fills 65 percent of the circle.
                        __builder3.OpenComponent<global::MudBlazor.MudProgressCircular>(201);
                        __builder3.AddComponentParameter(202, "Style", "width:100%; height:100%; position:absolute;");
                        __builder3.AddComponentParameter(203, "Color", Color.Dark);
                        __builder3.AddComponentParameter(204, "Value", 100d);
                        __builder3.CloseComponent();
                        // The charge ring is drawn only when EvDcStateOfCharge and EvDcPower are
                        // both non-null and the device is online; the null test on the charge
                        // guards the (double) cast below. If the power is null while a charge
                        // level exists, the fallback ring is used and the level is not drawn.
                        if (EnergyFlow.EvDcStateOfCharge != null && EnergyFlow.EvDcPower != null && DeviceIsOnline())
                        {
                            __builder3.OpenComponent<global::MudBlazor.MudProgressCircular>(205);
                            __builder3.AddComponentParameter(206, "Style", "width:100% !important; height:100% !important;");
                            __builder3.AddComponentParameter(207, "Color", Color.Info);
                            __builder3.AddComponentParameter(208, "Value", (double)EnergyFlow.EvDcStateOfCharge);
                            __builder3.CloseComponent();
                        }
                        else
                        {
                            __builder3.OpenComponent<global::MudBlazor.MudProgressCircular>(209);
                            __builder3.AddComponentParameter(210, "Style", "width:100% !important; height:100% !important;");
                            __builder3.AddComponentParameter(211, "Color", Color.Info);
                            // The fallback ring sets Indeterminate false and no Value, so it
                            // neither spins nor shows a level.
                            __builder3.AddComponentParameter(212, "Indeterminate", false);
                            __builder3.CloseComponent();
                        }
                        __builder3.CloseElement();
                        __builder3.CloseElement();
                    }
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(213, "\n\n                        ");
                    __builder3.OpenElement(214, "div");
                    __builder3.AddAttribute(215, "class", "middle-rectangle-container");
                    __builder3.AddAttribute(216, "b-bvlhusv7zc");
                    __builder3.OpenElement(217, "div");
                    __builder3.AddAttribute(218, "class", 
                        EnergyFlow.NetZero != null && DeviceIsOnline() ? "middle-rectangle-background" : "middle-rectangle-background not-active"
                    );
                    __builder3.AddAttribute(219, "b-bvlhusv7zc");
                    __builder3.OpenElement(220, "div");
                    __builder3.AddAttribute(221, "b-bvlhusv7zc");
                    __builder3.OpenComponent<global::MudBlazor.MudText>(222);
                    __builder3.AddComponentParameter(223, "Typo", Typo.h1);
                    __builder3.AddComponentParameter(224, "Class", "net-zero-percent");
                    __builder3.AddAttribute(225, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.AddContent(226, 
                            EnergyFlow.NetZero != null && DeviceIsOnline() ? EnergyFlow.NetZero : "0"
                        );
                        __builder4.AddContent(227, "%");
                    }
                    ));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(228, "\n                                    ");
                    __builder3.OpenComponent<global::MudBlazor.MudText>(229);
                    __builder3.AddComponentParameter(230, "Typo", Typo.body2);
                    __builder3.AddComponentParameter(231, "Class", "net-zero-label");
                    __builder3.AddAttribute(232, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.AddContent(233, Loc["netzero"]);
                    }
                    ));
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(234, "\n                            <div class=\"non-transparent-background\" b-bvlhusv7zc></div>");
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(235, "\n\n                        ");
                    __builder3.OpenElement(236, "div");
                    __builder3.AddAttribute(237, "class", "rectangle-background");
                    __builder3.AddAttribute(238, "b-bvlhusv7zc");
                    __builder3.OpenElement(239, "div");
                    __builder3.AddAttribute(240, "class", "rectangle-content");
                    __builder3.AddAttribute(241, "b-bvlhusv7zc");
                    __builder3.OpenElement(242, "div");
                    __builder3.AddAttribute(243, "class", "car-container");
                    __builder3.AddAttribute(244, "b-bvlhusv7zc");
                    __builder3.OpenComponent<global::MudBlazor.MudText>(245);
                    __builder3.AddComponentParameter(246, "Typo", Typo.h2);
                    __builder3.AddComponentParameter(247, "Class", AcLabelClass);
                    __builder3.AddAttribute(248, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.AddContent(249, Loc["AC"]);
                    }
                    ));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(250, "\n                                    ");
                    __builder3.OpenComponent<global::MudBlazor.MudImage>(251);
                    __builder3.AddComponentParameter(252, "Class", AcCarClass);
                    __builder3.AddComponentParameter(253, "Src", "images/energyflow/car.png");
                    __builder3.CloseComponent();
                    // The AC card mirrors the DC card: with NoACPort the power text and the
                    // progress block are omitted, while the label and car image stay.
                    if (EnergyFlowConfig.Ev.EvAcType != EvAcChargingProtocol.NoACPort)
                    {
                        __builder3.OpenComponent<global::MudBlazor.MudText>(254);
                        __builder3.AddComponentParameter(255, "Typo", Typo.h2);
                        __builder3.AddComponentParameter(256, "Class", AcPowerClass);
                        __builder3.AddAttribute(257, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                            __builder4.AddContent(258, AcPowerDisplay);
                        }
                        ));
                        __builder3.CloseComponent();
                    }
                    __builder3.CloseElement();
                    if (EnergyFlowConfig.Ev.EvAcType != EvAcChargingProtocol.NoACPort)
                    {
                        __builder3.OpenElement(259, "div");
                        __builder3.AddAttribute(260, "style", "position:relative;");
                        __builder3.AddAttribute(261, "b-bvlhusv7zc");
                        if (EnergyFlow.EvAcChargingState.IsSessionOn() && DeviceIsOnline())
                        {
                            __builder3.OpenElement(262, "div");
                            __builder3.AddAttribute(263, "class", "progress-label");
                            __builder3.AddAttribute(264, "b-bvlhusv7zc");
                            __builder3.OpenElement(265, "div");
                            __builder3.AddAttribute(266, "class", "power-value-container");
                            __builder3.AddAttribute(267, "b-bvlhusv7zc");
                            // In an AC session the label shows pause bars when IsAcChargingPaused,
                            // and in either case the added range: a plus sign, AcEnergyRangeMile
                            // and the literal unit Mi. Unlike the DC side, there is no percentage,
                            // no direction icon and no separate branch for a missing value.
                            if (IsAcChargingPaused)
                            {
                                __builder3.AddMarkupContent(268, "<svg width=\"18\" height=\"18\" viewBox=\"0 0 16 16\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-bvlhusv7zc><path d=\"M6.66667 2.66711H4V13.3338H6.66667V2.66711Z\" fill=\"#1C91FF\" b-bvlhusv7zc></path>\n                                                            <path d=\"M12.0002 2.66711H9.3335V13.3338H12.0002V2.66711Z\" fill=\"#1C91FF\" b-bvlhusv7zc></path></svg>");
                            }
                            __builder3.OpenComponent<global::MudBlazor.MudText>(269);
                            __builder3.AddComponentParameter(270, "Class", "mile-value-container");
                            __builder3.AddAttribute(271, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                                __builder4.AddMarkupContent(272, "<div class=\"mile-value-plus-symbol\" b-bvlhusv7zc>+</div>\n                                                        ");
                                __builder4.OpenElement(273, "div");
                                __builder4.AddAttribute(274, "class", "mile-value");
                                __builder4.AddAttribute(275, "b-bvlhusv7zc");
                                __builder4.AddContent(276, AcEnergyRangeMile);
                                __builder4.CloseElement();
                                __builder4.AddMarkupContent(277, "\n                                                        ");
                                __builder4.AddMarkupContent(278, "<div class=\"mile-unit\" b-bvlhusv7zc>Mi</div>");
                            }
                            ));
                            __builder3.CloseComponent();
                            __builder3.CloseElement();
                            __builder3.CloseElement();
                        }
                        __builder3.OpenElement(279, "div");
                        __builder3.AddAttribute(280, "class", AcProgressPanelClass);
                        __builder3.AddAttribute(281, "b-bvlhusv7zc");
                        __builder3.OpenComponent<global::MudBlazor.MudProgressCircular>(282);
                        __builder3.AddComponentParameter(283, "Style", "width:100%; height:100%; position:absolute;");
                        __builder3.AddComponentParameter(284, "Color", Color.Dark);
                        __builder3.AddComponentParameter(285, "Value", 100d);
                        __builder3.CloseComponent();
                        // The AC ring never shows a level. It spins (Indeterminate true) while
                        // EvAcPower is non-null, the device is online and IsEvPhaseOn() holds for
                        // the AC state; otherwise it is the same static ring as the DC fallback.
                        if (EnergyFlow.EvAcPower != null && DeviceIsOnline() && EnergyFlow.EvAcChargingState.IsEvPhaseOn())
                        {
                            __builder3.OpenComponent<global::MudBlazor.MudProgressCircular>(286);
                            __builder3.AddComponentParameter(287, "Style", "width:100% !important; height:100% !important;");
                            __builder3.AddComponentParameter(288, "Color", Color.Info);
                            __builder3.AddComponentParameter(289, "Indeterminate", true);
                            __builder3.CloseComponent();
                        }
                        else
                        {
                            __builder3.OpenComponent<global::MudBlazor.MudProgressCircular>(290);
                            __builder3.AddComponentParameter(291, "Style", "width:100% !important; height:100% !important;");
                            __builder3.AddComponentParameter(292, "Color", Color.Info);
                            __builder3.AddComponentParameter(293, "Indeterminate", false);
                            __builder3.CloseComponent();
                        }
                        __builder3.CloseElement();
                        __builder3.CloseElement();
                    }
                    // Closes the AC content and background, then the whole middle row.
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(294, "\n\n                    ");
                    __builder3.OpenElement(295, "div");
                    __builder3.AddAttribute(296, "class", 
                        EnergyFlow.GridPower != null && DeviceIsOnline() && EnergyFlow.BlackoutMode != true ? "device-bottom" : "device-bottom not-active"
                    );
                    __builder3.AddAttribute(297, "b-bvlhusv7zc");
                    __builder3.OpenComponent<global::MudBlazor.MudImage>(298);
                    __builder3.AddComponentParameter(299, "Style", "width:7.5%;");
                    __builder3.AddComponentParameter(300, "Src", "images/energyflow/grid.png");
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(301, "\n                        ");
                    __builder3.OpenComponent<global::MudBlazor.MudText>(302);
                    __builder3.AddComponentParameter(303, "Typo", Typo.h2);
                    __builder3.AddComponentParameter(304, "Class", "device-label");
                    __builder3.AddAttribute(305, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.AddContent(306, 
                            EnergyFlow.GridPower != null && DeviceIsOnline() ? (object)Math.Abs(EnergyFlow.GridPower.Value) : "0.00"
                        );
                        __builder4.AddContent(307, " kW");
                    }
                    ));
                    __builder3.CloseComponent();
                    // Utility is shown as-is when it has any non-whitespace character. Curtailment
                    // is tested with IsNullOrEmpty instead, so a whitespace-only value still
                    // renders the localized curtail label, then ":  " and that whitespace.
                    if (!string.IsNullOrWhiteSpace(Utility))
                    {
                        __builder3.OpenComponent<global::MudBlazor.MudText>(308);
                        __builder3.AddComponentParameter(309, "Typo", Typo.body2);
                        __builder3.AddComponentParameter(310, "Class", "grid-restriction");
                        __builder3.AddAttribute(311, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                            __builder4.AddContent(312, Utility);
                        }
                        ));
                        __builder3.CloseComponent();
                    }
                    if (!string.IsNullOrEmpty(Curtailment))
                    {
                        __builder3.OpenComponent<global::MudBlazor.MudText>(313);
                        __builder3.AddComponentParameter(314, "Typo", Typo.body2);
                        __builder3.AddComponentParameter(315, "Class", "grid-restriction");
                        __builder3.AddAttribute(316, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                            __builder4.AddContent(317, Loc["curtail"]);
                            __builder4.AddContent(318, ":  ");
                            __builder4.AddContent(319, Curtailment);
                        }
                        ));
                        __builder3.CloseComponent();
                    }
                    // These three closes end the grid tile, the flex row and the container opened
                    // at the top of the card content. They must stay paired with those opens when
                    // elements are added inside the card body.
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            // Closes the MudCard and then the outer energy-flow div, matching the first two opens
            // of this method.
            __builder.CloseComponent();
            __builder.CloseElement();
        }
    }
}
#pragma warning restore 1591
