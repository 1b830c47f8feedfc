#pragma warning disable 1591
namespace Torrinix.AdminPortal.Shared.Components.StationMonitoring
{
    using System;
    using Microsoft.AspNetCore.Components;
    using Torrinix.AdminPortal.Services.Extensions;
    using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HomeEnergyStations;
    using Torrinix.Actors.Devices.Selmelix.Components;
    using Torrinix.Actors.Devices.ElectricVehicles;

    public class DeviceEnergyFlowMobile : DeviceEnergyFlowBase
    {
        #pragma warning disable 1998
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "energy-flow-mobile");
            __builder.AddAttribute(2, "b-95j3qh5or9");
            __builder.OpenComponent<global::MudBlazor.MudCard>(3);
            __builder.AddComponentParameter(4, "Outlined", (object)(false));
            __builder.AddComponentParameter(5, "Class", "flex-grow-1  status-panel");
            __builder.AddAttribute(6, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<global::MudBlazor.MudCardHeader>(7);
                __builder2.AddAttribute(8, "CardHeaderContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<global::MudBlazor.MudText>(9);
                    __builder3.AddComponentParameter(10, "Typo", global::MudBlazor.Typo.h2);
                    __builder3.AddComponentParameter(11, "Class", "ml-0");
                    __builder3.AddAttribute(12, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.AddContent(13, Loc["liveview"]);
                    }
                    ));
                    __builder3.CloseComponent();
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(14, "\n        ");
                __builder2.OpenComponent<global::MudBlazor.MudDivider>(15);
                __builder2.AddComponentParameter(16, "DividerType", global::MudBlazor.DividerType.Middle);
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(17, "\n        ");
                __builder2.OpenComponent<global::MudBlazor.MudCardContent>(18);
                __builder2.AddComponentParameter(19, "Class", "p-0 max-content-size");
                __builder2.AddAttribute(20, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenElement(21, "div");
                    __builder3.AddAttribute(22, "class", "container");
                    __builder3.AddAttribute(23, "b-95j3qh5or9");
                    __builder3.OpenElement(24, "div");
                    __builder3.AddAttribute(25, "class", "flex-row flex-grow-1 content");
                    __builder3.AddAttribute(26, "style", "width:100%;");
                    __builder3.AddAttribute(27, "b-95j3qh5or9");
                    __builder3.OpenElement(28, "div");
                    __builder3.AddAttribute(29, "class", "top-icon-div");
                    __builder3.AddAttribute(30, "b-95j3qh5or9");
                    __builder3.OpenComponent<global::MudBlazor.MudImage>(31);
                    __builder3.AddComponentParameter(32, "id", "blackout-mode");
                    __builder3.AddComponentParameter(33, "Class", (
                        EnergyFlow.BlackoutMode is true && DeviceIsOnline() ? "top-icon" : "d-none"
                    ));
                    __builder3.AddComponentParameter(34, "Src", "images/energyflow/blackout-mode.png");
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(35, "\n                        ");
                    __builder3.OpenComponent<global::MudBlazor.MudImage>(36);
                    __builder3.AddComponentParameter(37, "id", "charging-with-sun");
                    __builder3.AddComponentParameter(38, "Class", (
                        EnergyFlow.ChargingWithSun is true && DeviceIsOnline() ? "top-icon" : "d-none"
                    ));
                    __builder3.AddComponentParameter(39, "Src", "images/energyflow/charging-with-sun.png");
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(40, "\n                        ");
                    __builder3.OpenComponent<global::MudBlazor.MudImage>(41);
                    __builder3.AddComponentParameter(42, "id", "powerboost-mode");
                    __builder3.AddComponentParameter(43, "Class", (
                        EnergyFlow.PowerBoostMode is true && DeviceIsOnline() ? "top-icon" : "d-none"
                    ));
                    __builder3.AddComponentParameter(44, "Src", "images/energyflow/power-boost.png");
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(45, "\n                    ");
                    __builder3.OpenElement(46, "div");
                    __builder3.AddAttribute(47, "class", "devices d-flex");
                    __builder3.AddAttribute(48, "b-95j3qh5or9");
                    __builder3.OpenComponent<global::MudBlazor.MudCard>(49);
                    __builder3.AddComponentParameter(50, "id", "pv-device-icon");
                    __builder3.AddComponentParameter(51, "Class", (
                        EnergyFlow.PvPower is not null && DeviceIsOnline() ? "device-card device-background pt-0"
                            : "device-card device-background pt-0 not-active"
                    ));
                    __builder3.AddAttribute(52, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.OpenComponent<global::MudBlazor.MudImage>(53);
                        __builder4.AddComponentParameter(54, "ObjectFit", global::MudBlazor.ObjectFit.Contain);
                        __builder4.AddComponentParameter(55, "Class", "device-image");
                        __builder4.AddComponentParameter(56, "Src", "images/energyflow/pv.png");
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(57, "\n                          ");
                        __builder4.OpenComponent<global::MudBlazor.MudText>(58);
                        __builder4.AddComponentParameter(59, "Typo", global::MudBlazor.Typo.body2);
                        __builder4.AddComponentParameter(60, "Class", "device-label");
                        __builder4.AddAttribute(61, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            __builder5.AddContent(62, EnergyFlow.PvPower is not null && DeviceIsOnline() ? $"{EnergyFlow.PvPower.Value.ToString("0.00")} kW" : "0.00 kW");
                        }
                        ));
                        __builder4.CloseComponent();
                    }
                    ));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(63, "\n                        ");
                    __builder3.OpenComponent<global::MudBlazor.MudCard>(64);
                    __builder3.AddComponentParameter(65, "Class", (
                        EnergyFlow.HomePower is not null && DeviceIsOnline() ? "device-card device-background pt-0"
                            : "device-card device-background pt-0 not-active"
                    ));
                    __builder3.AddAttribute(66, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.OpenComponent<global::MudBlazor.MudImage>(67);
                        __builder4.AddComponentParameter(68, "ObjectFit", global::MudBlazor.ObjectFit.Contain);
                        __builder4.AddComponentParameter(69, "Class", "device-image");
                        __builder4.AddComponentParameter(70, "Src", "images/energyflow/home.png");
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(71, "\n                            ");
                        __builder4.OpenComponent<global::MudBlazor.MudText>(72);
                        __builder4.AddComponentParameter(73, "Typo", global::MudBlazor.Typo.body2);
                        __builder4.AddComponentParameter(74, "Class", "device-label");
                        __builder4.AddAttribute(75, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            __builder5.AddContent(76, EnergyFlow.HomePower is not null && DeviceIsOnline() ? $"{EnergyFlow.HomePower.Value.ToString("0.00")} kW" : "0.00 kW");
                        }
                        ));
                        __builder4.CloseComponent();
                    }
                    ));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(77, "\n                        ");
                    __builder3.OpenComponent<global::MudBlazor.MudCard>(78);
                    __builder3.AddComponentParameter(79, "id", "battery-device-icon");
                    __builder3.AddComponentParameter(80, "Class", (
                        EnergyFlow.BatteryPower is not null && DeviceIsOnline() ? "device-card device-background pt-0"
                            : "device-card device-background pt-0 not-active"
                    ));
                    __builder3.AddAttribute(81, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.OpenComponent<global::MudBlazor.MudImage>(82);
                        __builder4.AddComponentParameter(83, "ObjectFit", global::MudBlazor.ObjectFit.Contain);
                        __builder4.AddComponentParameter(84, "Class", "device-image");
                        __builder4.AddComponentParameter(85, "Src", "images/energyflow/battery.png");
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(86, "\n                            ");
                        __builder4.OpenComponent<global::MudBlazor.MudText>(87);
                        __builder4.AddComponentParameter(88, "Typo", global::MudBlazor.Typo.body2);
                        __builder4.AddComponentParameter(89, "Class", "device-label");
                        __builder4.AddAttribute(90, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            __builder5.AddContent(91, EnergyFlow.BatteryPower is not null && DeviceIsOnline() ? $"{EnergyFlow.BatteryPower.Value.ToString("0.00")} kW" : "0.00 kW");
                        }
                        ));
                        __builder4.CloseComponent();
                    }
                    ));
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(92, "\n                    ");
                    __builder3.OpenElement(93, "div");
                    __builder3.AddAttribute(94, "class", 
                        EnergyFlow.NetZero != null && DeviceIsOnline() ? "middle-rectangle" : "middle-rectangle not-active"
                    );
                    __builder3.AddAttribute(95, "b-95j3qh5or9");
                    __builder3.OpenComponent<global::MudBlazor.MudCard>(96);
                    __builder3.AddComponentParameter(97, "Class", "device-background center-device-background");
                    __builder3.AddAttribute(98, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.OpenElement(99, "div");
                        __builder4.AddAttribute(100, "class", "centered");
                        __builder4.AddAttribute(101, "b-95j3qh5or9");
                        __builder4.OpenComponent<global::MudBlazor.MudText>(102);
                        __builder4.AddComponentParameter(103, "Typo", global::MudBlazor.Typo.h1);
                        __builder4.AddComponentParameter(104, "Class", "white-label net-zero-percent");
                        __builder4.AddAttribute(105, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            __builder5.AddContent(106, EnergyFlow.NetZero != null && DeviceIsOnline() ? EnergyFlow.NetZero : "0");
                            __builder5.AddContent(107, "%");
                        }
                        ));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(108, "\n                                ");
                        __builder4.OpenComponent<global::MudBlazor.MudText>(109);
                        __builder4.AddComponentParameter(110, "Typo", global::MudBlazor.Typo.body2);
                        __builder4.AddComponentParameter(111, "Class", "net-zero");
                        __builder4.AddAttribute(112, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            __builder5.AddContent(113, Loc["netzero"]);
                        }
                        ));
                        __builder4.CloseComponent();
                        __builder4.CloseElement();
                    }
                    ));
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(114, "\n                    ");
                    __builder3.OpenElement(115, "div");
                    __builder3.AddAttribute(116, "class", "devices devices-bottom d-flex");
                    __builder3.AddAttribute(117, "b-95j3qh5or9");
                    __builder3.OpenComponent<global::MudBlazor.MudCard>(118);
                    __builder3.AddComponentParameter(119, "Class", (
                        EnergyFlow.GridPower is not null && DeviceIsOnline()
                            ? "device-card device-background pt-0"
                            : "device-card device-background pt-0 not-active"
                    ));
                    __builder3.AddAttribute(120, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.OpenComponent<global::MudBlazor.MudImage>(121);
                        __builder4.AddComponentParameter(122, "ObjectFit", global::MudBlazor.ObjectFit.Contain);
                        __builder4.AddComponentParameter(123, "Class", "device-image");
                        __builder4.AddComponentParameter(124, "Src", "images/energyflow/grid.png");
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(125, "\n                            ");
                        __builder4.OpenComponent<global::MudBlazor.MudText>(126);
                        __builder4.AddComponentParameter(127, "Typo", global::MudBlazor.Typo.body2);
                        __builder4.AddComponentParameter(128, "Class", "device-label");
                        __builder4.AddAttribute(129, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            __builder5.AddContent(130, EnergyFlow.GridPower is not null && DeviceIsOnline() ? (object)Math.Abs(EnergyFlow.GridPower.Value) : "0.00");
                            __builder5.AddContent(131, " kW");
                        }
                        ));
                        __builder4.CloseComponent();
                    }
                    ));
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    __builder3.AddMarkupContent(132, "\n                    ");
                    __builder3.OpenElement(133, "div");
                    __builder3.AddAttribute(134, "class", "devices d-flex");
                    __builder3.AddAttribute(135, "b-95j3qh5or9");
                    __builder3.OpenComponent<global::MudBlazor.MudCard>(136);
                    __builder3.AddComponentParameter(137, "Class", (
                        EnergyFlowConfig.Ev.EvDcType != EvDcChargingProtocol.NoDCPort && EnergyFlow.EvDcChargingState.IsSessionOn() && DeviceIsOnline() ? "device-card device-background pt-0"
                            : "device-card device-background pt-0 not-active"
                    ));
                    __builder3.AddAttribute(138, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.OpenComponent<global::MudBlazor.MudText>(139);
                        __builder4.AddComponentParameter(140, "Typo", global::MudBlazor.Typo.body2);
                        __builder4.AddComponentParameter(141, "Class", "acdc-label white-label");
                        __builder4.AddAttribute(142, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            __builder5.AddContent(143, Loc["DC"]);
                        }
                        ));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(144, "\n                            ");
                        __builder4.OpenComponent<global::MudBlazor.MudImage>(145);
                        __builder4.AddComponentParameter(146, "ObjectFit", global::MudBlazor.ObjectFit.Contain);
                        __builder4.AddComponentParameter(147, "Class", "car-image");
                        __builder4.AddComponentParameter(148, "Src", "images/energyflow/car.png");
                        __builder4.CloseComponent();
                        if (EnergyFlowConfig.Ev.EvDcType != EvDcChargingProtocol.NoDCPort)
                        {
                            __builder4.OpenComponent<global::MudBlazor.MudText>(149);
                            __builder4.AddComponentParameter(150, "Typo", global::MudBlazor.Typo.body2);
                            __builder4.AddComponentParameter(151, "Class", (
                                DcPowerClass
                            ));
                            __builder4.AddAttribute(152, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                __builder5.AddContent(153, EnergyFlow.EvDcPower.HasValue && DeviceIsOnline() && EnergyFlow.EvDcChargingState.IsEvPhaseOn() ? EnergyFlow.EvDcPower.Value.ToString("0.00") : "0.00");
                                __builder5.AddContent(154, " kW");
                            }
                            ));
                            __builder4.CloseComponent();
                        }
                    }
                    ));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(155, "\n                        ");
                    __builder3.OpenComponent<global::MudBlazor.MudCard>(156);
                    __builder3.AddComponentParameter(157, "Class", "device-card");
                    __builder3.AddComponentParameter(158, "Style", "background: #030E18;");
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(159, "\n                        ");
                    __builder3.OpenComponent<global::MudBlazor.MudCard>(160);
                    __builder3.AddComponentParameter(161, "Class", (
                        EnergyFlowConfig.Ev.EvAcType != EvAcChargingProtocol.NoACPort && EnergyFlow.EvAcChargingState.IsSessionOn() && DeviceIsOnline() ? "device-card device-background pt-0"
                            : "device-card device-background pt-0 not-active"
                    ));
                    __builder3.AddAttribute(162, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.OpenComponent<global::MudBlazor.MudText>(163);
                        __builder4.AddComponentParameter(164, "Typo", global::MudBlazor.Typo.body2);
                        __builder4.AddComponentParameter(165, "Class", "acdc-label white-label");
                        __builder4.AddAttribute(166, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            __builder5.AddContent(167, Loc["AC"]);
                        }
                        ));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(168, "\n                            ");
                        __builder4.OpenComponent<global::MudBlazor.MudImage>(169);
                        __builder4.AddComponentParameter(170, "ObjectFit", global::MudBlazor.ObjectFit.Contain);
                        __builder4.AddComponentParameter(171, "Class", "car-image");
                        __builder4.AddComponentParameter(172, "Src", "images/energyflow/car.png");
                        __builder4.CloseComponent();
                        if (EnergyFlowConfig.Ev.EvAcType != EvAcChargingProtocol.NoACPort)
                        {
                            __builder4.OpenComponent<global::MudBlazor.MudText>(173);
                            __builder4.AddComponentParameter(174, "Typo", global::MudBlazor.Typo.body2);
                            __builder4.AddComponentParameter(175, "Class", (
                                AcPowerClass
                            ));
                            __builder4.AddAttribute(176, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                __builder5.AddContent(177, EnergyFlow.EvAcPower.HasValue && DeviceIsOnline() && EnergyFlow.EvAcChargingState.IsEvPhaseOn() ? EnergyFlow.EvAcPower.Value.ToString("0.00") : "0.00");
                                __builder5.AddContent(178, " kW");
                            }
                            ));
                            __builder4.CloseComponent();
                        }
                    }
                    ));
                    __builder3.CloseComponent();
                    __builder3.CloseElement();
                    if(((ConfigHomeEnergyStation)EnergyFlowConfig.Pv).IsInstalled)
                    {
                        __builder3.OpenElement(179, "div");
                        __builder3.AddAttribute(180, "class", "absolute pv-line");
                        __builder3.AddAttribute(181, "style", "height:21%;");
                        __builder3.AddAttribute(182, "b-95j3qh5or9");
                        if(EnergyFlow.PvPower == 0 && EnergyFlow.PvState != CommunicationState.Online)
                        {
                            __builder3.AddMarkupContent(183, "<svg width=\"100%\" height=\"100%\" viewBox=\"0 0 92 146\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-95j3qh5or9><path d=\"M90.9692 145.022C88.2158 47.6052 1.00308 82.7657 1.38311 0.413861\" stroke=\"#3F4347\" stroke-dasharray=\"2 2\" b-95j3qh5or9></path></svg>");
                        }
                        else
                        {
                            __builder3.AddMarkupContent(184, "<svg width=\"100%\" height=\"100%\" viewBox=\"0 0 91 146\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-95j3qh5or9><path d=\"M90.4694 145.022C87.716 47.6052 0.503323 82.7657 0.883357 0.413861\" stroke=\"#3F4347\" b-95j3qh5or9></path></svg>");
                        }
                        __builder3.CloseElement();
                    }
                    __builder3.AddMarkupContent(185, "<div class=\"absolute home-line\" style=\"height:21%;\" b-95j3qh5or9><svg width=\"100%\" height=\"100%\" viewBox=\"0 0 2 145\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-95j3qh5or9><path d=\"M1.36914 0.394531L1.36915 144.84\" stroke=\"#3F4347\" b-95j3qh5or9></path></svg></div>");
                    if(((ConfigHomeEnergyStation)EnergyFlowConfig.Ess).IsInstalled)
                    {
                        __builder3.OpenElement(186, "div");
                        __builder3.AddAttribute(187, "class", "absolute bat-line");
                        __builder3.AddAttribute(188, "style", "height:21%;");
                        __builder3.AddAttribute(189, "b-95j3qh5or9");
                        if(EnergyFlow.BatteryPower == 0 && EnergyFlow.BatteryState.IsInstalledDisconnected())
                        {
                            __builder3.AddMarkupContent(190, "<svg width=\"100%\" height=\"100%\" viewBox=\"0 0 83 145\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-95j3qh5or9><path d=\"M1.31452 144.82C4.06007 47.6828 82.4898 82.5013 82.3728 0.392819\" stroke=\"#3F4347\" stroke-dasharray=\"2 2\" b-95j3qh5or9></path></svg>");
                        }
                        else
                        {
                            __builder3.AddMarkupContent(191, "<svg width=\"100%\" height=\"100%\" viewBox=\"0 0 83 145\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-95j3qh5or9><path d=\"M1.31452 144.82C4.06007 47.6828 82.4898 82.5013 82.3728 0.392819\" stroke=\"#3F4347\" b-95j3qh5or9></path></svg>");
                        }
                        __builder3.CloseElement();
                    }
                    if(EnergyFlow.BlackoutMode is true && DeviceIsOnline())
                    {
                        __builder3.AddMarkupContent(192, "<div class=\"absolute blackout-grid-line\" style=\"height:10%;\" b-95j3qh5or9><svg width=\"16\" height=\"47\" viewBox=\"0 0 16 47\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-95j3qh5or9><path d=\"M12.4785 34.7627L12.4785 46.7916\" stroke=\"#FF0000\" b-95j3qh5or9></path>\n                                <path d=\"M12.4785 0L12.4785 13.8862\" stroke=\"#FF0000\" b-95j3qh5or9></path>\n                                <path d=\"M0.874512 17.1484L12.4641 33.6978\" stroke=\"#FF0000\" b-95j3qh5or9></path>\n                                <circle cx=\"12.4784\" cy=\"33.1615\" r=\"3.02674\" fill=\"#FF0000\" b-95j3qh5or9></circle>\n                                <circle cx=\"12.4784\" cy=\"14.1215\" r=\"3.02674\" fill=\"#FF0000\" b-95j3qh5or9></circle></svg></div>");
                    }
                    else
                    {
                        __builder3.AddMarkupContent(193, "<div class=\"absolute grid-line\" style=\"height:10%;\" b-95j3qh5or9><svg width=\"100%\" height=\"100%\" viewBox=\"0 0 1 53\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-95j3qh5or9><path d=\"M0.5 0L0.5 53\" stroke=\"#3F4347\" b-95j3qh5or9></path></svg></div>");
                    }
                    __builder3.OpenElement(194, "div");
                    __builder3.AddAttribute(195, "class", "absolute d-flex flex-column grid-restriction");
                    __builder3.AddAttribute(196, "b-95j3qh5or9");
                    if (!string.IsNullOrEmpty(Utility))
                    {
                        __builder3.OpenComponent<global::MudBlazor.MudText>(197);
                        __builder3.AddComponentParameter(198, "Style", "font-size:10px;");
                        __builder3.AddAttribute(199, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                            __builder4.AddContent(200, Utility);
                        }
                        ));
                        __builder3.CloseComponent();
                    }
                    if (!string.IsNullOrEmpty(CurtailmentImport) || !string.IsNullOrEmpty(CurtailmentExport))
                    {
                        __builder3.OpenComponent<global::MudBlazor.MudText>(201);
                        __builder3.AddComponentParameter(202, "Style", "font-size:10px;");
                        __builder3.AddAttribute(203, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                            __builder4.AddContent(204, Loc["curtail"]);
                            __builder4.AddContent(205, ": ");
                        }
                        ));
                        __builder3.CloseComponent();
                        if (!string.IsNullOrEmpty(CurtailmentImport))
                        {
                            __builder3.OpenComponent<global::MudBlazor.MudText>(206);
                            __builder3.AddComponentParameter(207, "Style", "font-size:10px;");
                            __builder3.AddAttribute(208, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                                __builder4.AddContent(209, CurtailmentImport);
                            }
                            ));
                            __builder3.CloseComponent();
                        }
                        if (!string.IsNullOrEmpty(CurtailmentExport))
                        {
                            __builder3.OpenComponent<global::MudBlazor.MudText>(210);
                            __builder3.AddComponentParameter(211, "Style", "font-size:10px;");
                            __builder3.AddAttribute(212, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                                __builder4.AddContent(213, CurtailmentExport);
                            }
                            ));
                            __builder3.CloseComponent();
                        }
                    }
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                    if (EnergyFlowConfig.Ev.EvDcType != EvDcChargingProtocol.NoDCPort)
                    {
                        __builder3.OpenElement(214, "div");
                        __builder3.AddAttribute(215, "class", "absolute dc-line");
                        __builder3.AddAttribute(216, "style", "height:25%;");
                        __builder3.AddAttribute(217, "b-95j3qh5or9");
                        if (EnergyFlow.EvDcChargingState == null || (EnergyFlow.EvDcChargingState == ChargingState.WaitingForAuthorization || EnergyFlow.EvDcChargingState == ChargingState.WaitingForSystemConfiguration))
                        {
                            __builder3.AddMarkupContent(218, "<svg width=\"100%\" height=\"100%\" viewBox=\"0 0 2 153\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-95j3qh5or9><path d=\"M1 0L0.999991 153\" stroke=\"#3F4347\" stroke-dasharray=\"2 2\" b-95j3qh5or9></path></svg>");
                        }
                        else
                        {
                            __builder3.AddMarkupContent(219, "<svg width=\"100%\" height=\"100%\" viewBox=\"0 0 2 153\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-95j3qh5or9><path d=\"M0.5 0L0.499991 153\" stroke=\"#3F4347\" b-95j3qh5or9></path></svg>");
                        }
                        __builder3.CloseElement();
                    }
                    if (EnergyFlowConfig.Ev.EvAcType != EvAcChargingProtocol.NoACPort)
                    {
                        __builder3.OpenElement(220, "div");
                        __builder3.AddAttribute(221, "class", "absolute ac-line");
                        __builder3.AddAttribute(222, "style", "height:25%;");
                        __builder3.AddAttribute(223, "b-95j3qh5or9");
                        if (EnergyFlow.EvAcChargingState == null || (EnergyFlow.EvAcChargingState == ChargingState.WaitingForAuthorization || EnergyFlow.EvAcChargingState == ChargingState.WaitingForSystemConfiguration))
                        {
                            __builder3.AddMarkupContent(224, "<svg width=\"100%\" height=\"100%\" viewBox=\"0 0 2 153\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-95j3qh5or9><path d=\"M1 0L0.999991 153\" stroke=\"#3F4347\" stroke-dasharray=\"2 2\" b-95j3qh5or9></path></svg>");
                        }
                        else
                        {
                            __builder3.AddMarkupContent(225, "<svg width=\"100%\" height=\"100%\" viewBox=\"0 0 2 153\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\" b-95j3qh5or9><path d=\"M0.5 0L0.499991 153\" stroke=\"#3F4347\" b-95j3qh5or9></path></svg>");
                        }
                        __builder3.CloseElement();
                    }
                    __builder3.OpenElement(226, "div");
                    __builder3.AddAttribute(227, "id", "home-bubble");
                    __builder3.AddAttribute(228, "class", 
                        EnergyFlow.HomePower is > 0 && DeviceIsOnline() ? "circle circle-home" : "d-none"
                    );
                    __builder3.AddAttribute(229, "b-95j3qh5or9");
                    __builder3.AddMarkupContent(230, "<div class=\"inner-circle\" b-95j3qh5or9></div>\n                    <div class=\"circle-shadow\" b-95j3qh5or9></div>");
                    __builder3.CloseElement();
                    if(((ConfigHomeEnergyStation)EnergyFlowConfig.Pv).IsInstalled)
                    {
                        __builder3.OpenElement(231, "div");
                        __builder3.AddAttribute(232, "id", "pv-bubble");
                        __builder3.AddAttribute(233, "class", 
                            EnergyFlow.PvPower > 0 && EnergyFlow.PvState == CommunicationState.Online && DeviceIsOnline()
                          ? EnergyFlow.PvPower > 4 ? "big-circle circle-pv" : "circle circle-pv" : "d-none"
                        );
                        __builder3.AddAttribute(234, "b-95j3qh5or9");
                        __builder3.AddMarkupContent(235, "<div class=\"inner-circle\" b-95j3qh5or9></div>\n                        <div class=\"circle-shadow\" b-95j3qh5or9></div>");
                        __builder3.CloseElement();
                    }
                    if(((ConfigHomeEnergyStation)EnergyFlowConfig.Ess).IsInstalled)
                    {
                        __builder3.OpenElement(236, "div");
                        __builder3.AddAttribute(237, "id", "battery-bubble");
                        __builder3.AddAttribute(238, "class", 
                            EnergyFlow.BatteryState is ChargingState.Charging && EnergyFlow.BatteryPower > 0 && DeviceIsOnline()
                          ? EnergyFlow.BatteryPower > 4 ? "big-circle circle-bat-charging" : "circle circle-bat-charging" : "d-none"
                        );
                        __builder3.AddAttribute(239, "b-95j3qh5or9");
                        __builder3.AddMarkupContent(240, "<div class=\"inner-circle\" b-95j3qh5or9></div>\n                        <div class=\"circle-shadow\" b-95j3qh5or9></div>");
                        __builder3.CloseElement();
                        __builder3.OpenElement(241, "div");
                        __builder3.AddAttribute(242, "id", "battery-discharging-bubble");
                        __builder3.AddAttribute(243, "class", 
                            EnergyFlow.BatteryState is ChargingState.Discharging && EnergyFlow.BatteryPower > 0 && DeviceIsOnline()
                          ? EnergyFlow.BatteryPower > 4 ? "big-circle circle-bat-discharging" : "circle circle-bat-discharging" :" d-none"
                        );
                        __builder3.AddAttribute(244, "b-95j3qh5or9");
                        __builder3.AddMarkupContent(245, "<div class=\"inner-circle\" b-95j3qh5or9></div>\n                        <div class=\"circle-shadow\" b-95j3qh5or9></div>");
                        __builder3.CloseElement();
                    }
                    if (EnergyFlowConfig.Ev.EvDcType != EvDcChargingProtocol.NoDCPort)
                    {
                        __builder3.OpenElement(246, "div");
                        __builder3.AddAttribute(247, "id", "dc-charging-bubble");
                        __builder3.AddAttribute(248, "class", 
                            (EnergyFlow.EvDcChargingState  is ChargingState.Charging || EnergyFlow.EvDcChargingState  is ChargingState.Ongoing) && EnergyFlow.EvDcPower > 0 && DeviceIsOnline()
                          ? EnergyFlow.EvDcPower > 4 ? "big-circle circle-dc-charging" : "circle circle-dc-charging" : "d-none"
                        );
                        __builder3.AddAttribute(249, "b-95j3qh5or9");
                        __builder3.AddMarkupContent(250, "<div class=\"inner-circle\" b-95j3qh5or9></div>\n                        <div class=\"circle-shadow\" b-95j3qh5or9></div>");
                        __builder3.CloseElement();
                        __builder3.OpenElement(251, "div");
                        __builder3.AddAttribute(252, "id", "dc-discharging-bubble");
                        __builder3.AddAttribute(253, "class", 
                            EnergyFlow.EvDcChargingState is ChargingState.Discharging && EnergyFlow.EvDcPower > 0 && DeviceIsOnline()
                          ? EnergyFlow.EvDcPower > 4 ? "big-circle circle-dc-discharging" : "circle circle-dc-discharging" : "d-none"
                        );
                        __builder3.AddAttribute(254, "b-95j3qh5or9");
                        __builder3.AddMarkupContent(255, "<div class=\"inner-circle\" b-95j3qh5or9></div>\n                        <div class=\"circle-shadow\" b-95j3qh5or9></div>");
                        __builder3.CloseElement();
                    }
                    if (EnergyFlowConfig.Ev.EvAcType != EvAcChargingProtocol.NoACPort)
                    {
                        __builder3.OpenElement(256, "div");
                        __builder3.AddAttribute(257, "id", "ac-bubble");
                        __builder3.AddAttribute(258, "class", 
                            EnergyFlow.EvAcChargingState is ChargingState.Charging && EnergyFlow.EvAcPower > 0 && DeviceIsOnline()
                          ? EnergyFlow.EvAcPower > 4 ? "big-circle circle-ac-charging" : "circle circle-ac-charging" : "d-none"
                        );
                        __builder3.AddAttribute(259, "b-95j3qh5or9");
                        __builder3.AddMarkupContent(260, "<div class=\"inner-circle\" b-95j3qh5or9></div>\n                        <div class=\"circle-shadow\" b-95j3qh5or9></div>");
                        __builder3.CloseElement();
                    }
                    __builder3.OpenElement(261, "div");
                    __builder3.AddAttribute(262, "class", 
                        EnergyFlow.GridPower is not null && EnergyFlow.GridPower != 0 && DeviceIsOnline() && !(EnergyFlow.BlackoutMode is true)
                        ? EnergyFlow.GridPower > 0 ? "circle circle-grid" : "circle circle-grid-export" : "d-none"
                    );
                    __builder3.AddAttribute(263, "b-95j3qh5or9");
                    __builder3.AddMarkupContent(264, "<div class=\"inner-circle\" b-95j3qh5or9></div>\n                    <div class=\"circle-shadow\" b-95j3qh5or9></div>");
                    __builder3.CloseElement();
                    __builder3.CloseElement();
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
            __builder.CloseElement();
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
