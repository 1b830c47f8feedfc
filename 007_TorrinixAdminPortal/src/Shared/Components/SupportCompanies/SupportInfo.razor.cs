/*
 * Shows one support company as an outlined MudBlazor card, building the render tree by hand
 * instead of with Razor markup. The header holds the company name, and the grid below has two
 * columns of label/value blocks. For admins, the edit/delete actions render twice: once in the
 * header and once at the bottom of the second column. Each copy gets different CSS classes, so
 * screen size decides which one is visible. Confirming delete runs DeleteSupportAsync, which
 * either publishes an error or shows a success message and returns to the list page.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.DialogParameters;
using Torrinix.AdminPortal.Services.Event.Models;
using Torrinix.AdminPortal.Services.Subscription;
using Torrinix.AdminPortal.Services.SupportCompany;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.SupportCompanies;

public class SupportInfo : SelmelixComponent
{
    /// <summary>
    /// Each content block stacks its label and value vertically on small screens and lays them out
    /// in a row from the md breakpoint up.
    /// </summary>
    private const string CardContentClass = "d-flex flex-md-row flex-column flex-grow-1";

    [Parameter]
    public bool IsAdmin { get; set; }

    [Parameter]
    public bool IsDefault { get; set; }

    /// <summary>
    /// Read for Id and Name during rendering and deletion, so it must be set before the component
    /// renders.
    /// </summary>
    [Parameter]
    public SupportCompany Support { get; set; }

    [Inject]
    protected ISupportService SupportService { get; set; }

    [Inject]
    private ISubscriptionService SubscriptionService { get; set; }

    /// <summary>
    /// The same instance goes to both InfoHeaderActions copies, so the text set after the first
    /// render reaches both through this one reference.
    /// </summary>
    private ConfirmDialogParameters deleteDialogParameters = new();

    protected override void OnAfterRender(bool firstRender)
    {
        // The localized dialog text only needs filling once, so later renders skip this step.
        if (firstRender)
        {
            deleteDialogParameters.Title = Loc["support.deleteModal.title"];
            deleteDialogParameters.SubText1 = Loc["support.deleteModal.subtitle"];
            deleteDialogParameters.SubText2 = Loc["common.confirmation"];
            deleteDialogParameters.ConfirmActionButtonText = Loc["delete"];
        }
    }

    private async Task DeleteSupportAsync()
    {
        // This runs before the removal call, and the failure branch calls DisposeSupportAsync with
        // the same Id.
        await SubscriptionService.AddToSupportSupscriptionsAsync(Support.Id, Support.Name);

        var result = await SupportService.RemoveSupportAsync(Support.Id);

        if (result.Failed)
        {
            // This call is not awaited, so the error event below is published without waiting for
            // it.
            SubscriptionService.DisposeSupportAsync(Support.Id);
            EventbusService.Publish(new ErrorEvent() { Ex = new Exception(result.ErrorMessage) });
        }
        else
        {
            // Format inserts the company name into the localized success text, which is also
            // flagged for Application Insights.
            EventbusService.Publish(new InfoEvent() { Message = Loc["common.deleteSuccessful"].Format(Support.Name), SendToAppInsights = true });
            // The component only leaves this page after a successful removal, because the record
            // it shows no longer exists.
            NavManager.NavigateTo("/supports");
        }
    }

    /// <summary>
    /// Sequence numbers are literal constants per call site, because Blazor matches frames by
    /// sequence when diffing renders. Nested lambdas continue the outer numbering.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "support-info");
        builder.OpenComponent<MudCard>(2);
        builder.AddComponentParameter(3, "Class", "pa-4");
        builder.AddComponentParameter(4, "Outlined", true);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(card =>
        {
            card.OpenComponent<MudCardHeader>(6);
            card.AddAttribute(7, "CardHeaderContent", (RenderFragment)(header =>
            {
                header.OpenElement(8, "div");
                header.AddAttribute(9, "class", "d-flex justify-space-between");
                header.OpenComponent<MudText>(10);
                header.AddComponentParameter(11, "Typo", Typo.h2);
                header.AddComponentParameter(12, "Class", "company-name");
                header.AddAttribute(13, "ChildContent", (RenderFragment)(text => text.AddContent(14, Support.Name)));
                header.CloseComponent();
                // Non-admins see only the name. The "visible-sm" copy complements the
                // "invisible-sm" copy in the card actions.
                if (IsAdmin)
                {
                    RenderHeaderActions(header, "visible-sm");
                }
                header.CloseElement();
            }));
            card.CloseComponent();

            card.OpenComponent<MudDivider>(15);
            card.AddComponentParameter(16, "DividerType", DividerType.Middle);
            card.CloseComponent();

            card.OpenComponent<MudGrid>(17);
            card.AddAttribute(18, "ChildContent", (RenderFragment)(grid =>
            {
                grid.OpenComponent<MudItem>(19);
                grid.AddComponentParameter(20, "xs", 12);
                // Each column spans the full width on extra-small screens, half on small screens
                // and a quarter from large screens up.
                grid.AddComponentParameter(21, "sm", 6);
                grid.AddComponentParameter(22, "lg", 3);
                grid.AddAttribute(23, "ChildContent", (RenderFragment)(item =>
                {
                    // Company and department pass false for markup, while contact number passes
                    // null, so LabelValue's own default applies to it.
                    RenderCardContent(item, CardContentClass, LabelValueContent(Loc["support.info.company"], Support.Name, allowMarkupValue: false));
                    RenderCardContent(item, CardContentClass, LabelValueContent(Loc["support.info.department"], Support.Department, allowMarkupValue: false));
                    RenderCardContent(item, CardContentClass, LabelValueContent(Loc["support.info.contactNumber"], Support.ContactNumber));
                }));
                grid.CloseComponent();

                grid.OpenComponent<MudItem>(24);
                grid.AddComponentParameter(25, "xs", 12);
                grid.AddComponentParameter(26, "sm", 6);
                grid.AddComponentParameter(27, "lg", 3);
                grid.AddAttribute(28, "ChildContent", (RenderFragment)(item =>
                {
                    RenderCardContent(item, CardContentClass, LabelValueContent(Loc["support.info.website"], Support.WebSite, hyperlink: true));
                    RenderCardContent(item, CardContentClass, LabelValueContent(Loc["common.email"], Support.Email));
                    // The description block adds an extra class on top of the shared flex classes.
                    RenderCardContent(item, CardContentClass + " company-description", LabelValueContent(Loc["support.info.description"], Support.Description, allowMarkupValue: false));

                    // The actions container is always rendered but stays empty for non-admins.
                    item.OpenComponent<MudCardActions>(29);
                    item.AddAttribute(30, "ChildContent", (RenderFragment)(actions =>
                    {
                        if (IsAdmin)
                        {
                            RenderHeaderActions(actions, "invisible-sm justify-space-around flex-grow-1");
                        }
                    }));
                    item.CloseComponent();
                }));
                grid.CloseComponent();
            }));
            card.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void RenderHeaderActions(RenderTreeBuilder builder, string cssClass)
    {
        builder.OpenComponent<InfoHeaderActions>(0);
        builder.AddComponentParameter(1, "DeleteDialogParameters", deleteDialogParameters);
        // Binding the callback to this component means Blazor re-renders it after
        // DeleteSupportAsync finishes.
        builder.AddComponentParameter(2, "OnConfirmDeleteClicked", EventCallback.Factory.Create(this, DeleteSupportAsync));
        builder.AddComponentParameter(3, "BaseUrl", "supports");
        // The default support company gets the actions without the ability to delete.
        builder.AddComponentParameter(4, "CanDelete", !IsDefault);
        builder.AddComponentParameter(5, "Class", cssClass);
        builder.AddComponentParameter(6, "Id", Support.Id);
        builder.AddComponentParameter(7, "Name", Support.Name);
        // The explicit cast turns the LocalizedString into the plain string the parameter expects.
        builder.AddComponentParameter(8, "EditInfoText", (string)Loc["support.info.edit"]);
        builder.CloseComponent();
    }

    private static void RenderCardContent(RenderTreeBuilder builder, string cssClass, RenderFragment content)
    {
        builder.OpenComponent<MudCardContent>(0);
        builder.AddComponentParameter(1, "Class", cssClass);
        builder.AddAttribute(2, "ChildContent", content);
        builder.CloseComponent();
    }

    /// <summary>
    /// The flags are nullable so that a missing value leaves the LabelValue parameter unset rather
    /// than forcing false. For example, the website block passes hyperlink true and no markup flag,
    /// so sequences 1, 2 and 3 are emitted and 4 is skipped.
    /// </summary>
    private static RenderFragment LabelValueContent(string label, string value, bool? allowMarkupValue = null, bool? hyperlink = null) => builder =>
    {
        builder.OpenComponent<LabelValue>(0);
        builder.AddComponentParameter(1, "Label", label);
        if (hyperlink.HasValue)
        {
            builder.AddComponentParameter(2, "Hyperlink", hyperlink);
        }
        builder.AddComponentParameter(3, "Value", value);
        if (allowMarkupValue.HasValue)
        {
            builder.AddComponentParameter(4, "AllowMarkupValue", allowMarkupValue.Value);
        }
        builder.CloseComponent();
    };
}
