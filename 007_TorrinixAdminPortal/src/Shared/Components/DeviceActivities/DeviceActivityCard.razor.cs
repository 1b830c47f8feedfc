/*
 * Renders one device activity as a MudBlazor card, built by hand with RenderTreeBuilder. The card
 * shows a header with the category and title, the author, the description (collapsible when long),
 * the creation date and time, and edit and delete buttons. Initialization fetches the current user
 * once to decide which buttons appear. Both button handlers open a dialog; on a confirmed close
 * they set IsDeletingOrEditing, re-render so the buttons look busy, and raise DeleteOrEditDone,
 * with delete first calling the device service. The render methods nest through RenderFragment
 * delegates, each using its own band of sequence numbers.
 */
using Torrinix.Actors.Devices.Selmelix.Activities;
using Torrinix.AdminPortal.Extensions;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.DialogParameters;
using Torrinix.AdminPortal.Services.Devices.DeviceServices;
using Torrinix.AdminPortal.Shared.Components.Dialogs;
using Torrinix.AdminPortal.Utils.Extensions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.DeviceActivities;

[Authorize]
[Layout(typeof(MainLayout))]
public class DeviceActivityCard : SelmelixComponent
{
    /// <summary>
    /// Raised after a confirmed edit, or after a confirmed delete that the service reports as
    /// successful. It lets the parent refresh its list; nothing is raised on cancel or when the
    /// delete call returns false.
    /// </summary>
    [Parameter]
    public EventCallback DeleteOrEditDone { get; set; }

    [Inject]
    public required IDeviceService DeviceService { get; set; }

    /// <summary>
    /// The activity shown by the card. Render code reads Description.Length and other members
    /// without null checks, so it must be non-null when rendering.
    /// </summary>
    [Parameter]
    public DeviceActivity DeviceActivity { get; set; } = new();

    /// <summary>
    /// Switched to true once a delete or edit is confirmed. It disables the edit button and puts
    /// the delete button into its loading state; no method here sets it back to false.
    /// </summary>
    public bool IsDeletingOrEditing { get; set; } = false;


    /// <summary>
    /// Key names used in the DialogParameters for the edit dialog. MudBlazor maps dialog parameters
    /// to component parameters by name, so these must match parameter names on
    /// CreateOrEditDeviceActivityDialog.
    /// </summary>
    private const string ACTION = "Action";
    private const string DEVICE_ACTIVITY = "DeviceActivity";
    /// <summary>
    /// Tracks whether the long-description panel is open. It is updated through ExpandedChanged and
    /// read when choosing whether the collapsed title ends with "...".
    /// </summary>
    private bool isExpensionOpen { get; set; } = false;
    /// <summary>
    /// Both flags are computed once in OnInitializedAsync and not recomputed if the DeviceActivity
    /// parameter later changes.
    /// </summary>
    private bool CanEdit = false;
    private bool CanDelete = false; 

    /// <summary>
    /// Inline SVG strings passed as the Icon parameter of MudIcon in the header and in the
    /// date/time items.
    /// </summary>
    private const string ClipboardIcon = "<svg width=\"18\" height=\"22\" viewBox=\"0 0 18 22\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\">\r\n<path d=\"M13 3H15C15.5304 3 16.0391 3.21071 16.4142 3.58579C16.7893 3.96086 17 4.46957 17 5V19C17 19.5304 16.7893 20.0391 16.4142 20.4142C16.0391 20.7893 15.5304 21 15 21H3C2.46957 21 1.96086 20.7893 1.58579 20.4142C1.21071 20.0391 1 19.5304 1 19V5C1 4.46957 1.21071 3.96086 1.58579 3.58579C1.96086 3.21071 2.46957 3 3 3H5\" stroke=\"#333333\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n<path d=\"M12 1H6C5.44772 1 5 1.44772 5 2V4C5 4.55228 5.44772 5 6 5H12C12.5523 5 13 4.55228 13 4V2C13 1.44772 12.5523 1 12 1Z\" stroke=\"#333333\" stroke-width=\"2\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n</svg>\r\n";

    private const string CalendarIcon = "<svg width=\"16\" height=\"18\" viewBox=\"0 0 16 18\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\">\r\n<path d=\"M13.4444 2.57422H2.55556C1.69645 2.57422 1 3.27937 1 4.14922V15.1742C1 16.0441 1.69645 16.7492 2.55556 16.7492H13.4444C14.3036 16.7492 15 16.0441 15 15.1742V4.14922C15 3.27937 14.3036 2.57422 13.4444 2.57422Z\" stroke=\"#5A5E62\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n<path d=\"M11.1113 1V4.15\" stroke=\"#5A5E62\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n<path d=\"M4.88867 1V4.15\" stroke=\"#5A5E62\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n<path d=\"M1 7.30078H15\" stroke=\"#5A5E62\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n</svg>\r\n";

    private const string ClockIcon = "<svg width=\"18\" height=\"20\" viewBox=\"0 0 16 18\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\">\r\n<path d=\"M27.608 2.76V1.432H30.616V13H29.144V2.76H27.608ZM33.117 7.096C33.117 5.26133 33.4157 3.832 34.013 2.808C34.6103 1.77333 35.6557 1.256 37.149 1.256C38.6317 1.256 39.6717 1.77333 40.269 2.808C40.8663 3.832 41.165 5.26133 41.165 7.096C41.165 8.96267 40.8663 10.4133 40.269 11.448C39.6717 12.4827 38.6317 13 37.149 13C35.6557 13 34.6103 12.4827 34.013 11.448C33.4157 10.4133 33.117 8.96267 33.117 7.096ZM39.725 7.096C39.725 6.168 39.661 5.384 39.533 4.744C39.4157 4.09333 39.165 3.57067 38.781 3.176C38.4077 2.78133 37.8637 2.584 37.149 2.584C36.4237 2.584 35.869 2.78133 35.485 3.176C35.1117 3.57067 34.861 4.09333 34.733 4.744C34.6157 5.384 34.557 6.168 34.557 7.096C34.557 8.056 34.6157 8.86133 34.733 9.512C34.861 10.1627 35.1117 10.6853 35.485 11.08C35.869 11.4747 36.4237 11.672 37.149 11.672C37.8637 11.672 38.4077 11.4747 38.781 11.08C39.165 10.6853 39.4157 10.1627 39.533 9.512C39.661 8.86133 39.725 8.056 39.725 7.096ZM43.8679 13.096C43.5905 13.096 43.3559 13 43.1639 12.808C42.9719 12.616 42.8759 12.3813 42.8759 12.104C42.8759 11.8267 42.9719 11.592 43.1639 11.4C43.3559 11.208 43.5905 11.112 43.8679 11.112C44.1345 11.112 44.3585 11.208 44.5399 11.4C44.7319 11.592 44.8279 11.8267 44.8279 12.104C44.8279 12.3813 44.7319 12.616 44.5399 12.808C44.3585 13 44.1345 13.096 43.8679 13.096ZM43.8679 6.248C43.5905 6.248 43.3559 6.152 43.1639 5.96C42.9719 5.768 42.8759 5.53333 42.8759 5.256C42.8759 4.97867 42.9719 4.744 43.1639 4.552C43.3559 4.36 43.5905 4.264 43.8679 4.264C44.1345 4.264 44.3585 4.36 44.5399 4.552C44.7319 4.744 44.8279 4.97867 44.8279 5.256C44.8279 5.53333 44.7319 5.768 44.5399 5.96C44.3585 6.152 44.1345 6.248 43.8679 6.248ZM46.5701 7.096C46.5701 5.26133 46.8688 3.832 47.4661 2.808C48.0635 1.77333 49.1088 1.256 50.6021 1.256C52.0848 1.256 53.1248 1.77333 53.7221 2.808C54.3195 3.832 54.6181 5.26133 54.6181 7.096C54.6181 8.96267 54.3195 10.4133 53.7221 11.448C53.1248 12.4827 52.0848 13 50.6021 13C49.1088 13 48.0635 12.4827 47.4661 11.448C46.8688 10.4133 46.5701 8.96267 46.5701 7.096ZM53.1781 7.096C53.1781 6.168 53.1141 5.384 52.9861 4.744C52.8688 4.09333 52.6181 3.57067 52.2341 3.176C51.8608 2.78133 51.3168 2.584 50.6021 2.584C49.8768 2.584 49.3221 2.78133 48.9381 3.176C48.5648 3.57067 48.3141 4.09333 48.1861 4.744C48.0688 5.384 48.0101 6.168 48.0101 7.096C48.0101 8.056 48.0688 8.86133 48.1861 9.512C48.3141 10.1627 48.5648 10.6853 48.9381 11.08C49.3221 11.4747 49.8768 11.672 50.6021 11.672C51.3168 11.672 51.8608 11.4747 52.2341 11.08C52.6181 10.6853 52.8688 10.1627 52.9861 9.512C53.1141 8.86133 53.1781 8.056 53.1781 7.096ZM58.489 9.896C58.5957 10.504 58.841 10.9733 59.225 11.304C59.6197 11.6347 60.1477 11.8 60.809 11.8C61.6943 11.8 62.345 11.4533 62.761 10.76C63.1877 10.0667 63.3903 8.89867 63.369 7.256C63.145 7.736 62.7717 8.11467 62.249 8.392C61.7263 8.65867 61.145 8.792 60.505 8.792C59.7903 8.792 59.1503 8.648 58.585 8.36C58.0303 8.06133 57.593 7.62933 57.273 7.064C56.953 6.49867 56.793 5.816 56.793 5.016C56.793 3.87467 57.1237 2.95733 57.785 2.264C58.4463 1.56 59.385 1.208 60.601 1.208C62.0943 1.208 63.1397 1.69333 63.737 2.664C64.345 3.63467 64.649 5.08 64.649 7C64.649 8.344 64.5263 9.45333 64.281 10.328C64.0463 11.2027 63.641 11.8693 63.065 12.328C62.4997 12.7867 61.721 13.016 60.729 13.016C59.641 13.016 58.793 12.7227 58.185 12.136C57.577 11.5493 57.2303 10.8027 57.145 9.896H58.489ZM60.745 7.56C61.4597 7.56 62.0463 7.34133 62.505 6.904C62.9637 6.456 63.193 5.85333 63.193 5.096C63.193 4.296 62.969 3.65067 62.521 3.16C62.073 2.66933 61.4437 2.424 60.633 2.424C59.8863 2.424 59.289 2.65867 58.841 3.128C58.4037 3.59733 58.185 4.216 58.185 4.984C58.185 5.76267 58.4037 6.38667 58.841 6.856C59.2783 7.32533 59.913 7.56 60.745 7.56ZM77.7928 10.52H72.9288L72.0328 13H70.4967L74.5288 1.912H76.2088L80.2248 13H78.6888L77.7928 10.52ZM77.3768 9.336L75.3608 3.704L73.3448 9.336H77.3768ZM93.294 1.928V13H91.838V4.744L88.158 13H87.134L83.438 4.728V13H81.982V1.928H83.55L87.646 11.08L91.742 1.928H93.294Z\" fill=\"#333333\"/>\r\n<path d=\"M8 15C11.866 15 15 11.866 15 8C15 4.13401 11.866 1 8 1C4.13401 1 1 4.13401 1 8C1 11.866 4.13401 15 8 15Z\" stroke=\"#5A5E62\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n<path d=\"M8 3.80078V8.00078L10.8 9.40078\" stroke=\"#5A5E62\" stroke-width=\"1.5\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/>\r\n</svg>\r\n";

    /// <summary>
    /// These two hold only path elements, not a full svg element, and are passed as EndIcon to the
    /// action buttons.
    /// </summary>
    private const string EditIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M3 17.25V21h3.75L17.81 9.94l-3.75-3.75L3 17.25zM20.71 7.04c.39-.39.39-1.02 0-1.41l-2.34-2.34c-.39-.39-1.02-.39-1.41 0l-1.83 1.83 3.75 3.75 1.83-1.83z\"/>";

    private const string DeleteIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 19c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6v12zM19 4h-3.5l-1-1h-5l-1 1H5v2h14V4z\"/>";


    /// <summary>
    /// Decides which action buttons RenderActionButtons emits, based on the current user and the
    /// activity.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        // Awaited before the flags are set, so the first render may happen with both flags false
        // and no buttons. The buttons appear on the re-render that follows initialization.
        var currentUser = await UserService.GetMyDetailsAsync();

        // Edit is allowed only for the user who created the activity. The null-conditional access
        // avoids a throw if DeviceActivity is null at this point.
        CanEdit = currentUser.Id == DeviceActivity?.CreatedById;
        // Delete is allowed for application admins and for the creator. For example, an admin who
        // did not create the activity sees Delete but not Edit.
        CanDelete = IsApplicationAdmin || CanEdit;
    }


    /// <summary>
    /// Asks for confirmation in a ConfirmDeleteDialog and then deletes the card's own
    /// DeviceActivity through the device service.
    /// </summary>
    private async Task DeleteActivityAsync(Guid activityId, SelmelixActivityLogCategory type)
    {
        var parameters = new DialogParameters();
        var dialogOption = new ConfirmDialogParameters
        {
            Title = Loc["activity.deleteModal.title"],
            SubText1 = Loc["activity.deleteModal.subTitle"],
            SubText2 = Loc["common.confirmation"],
            ConfirmActionButtonText = Loc["common.button.delete"]
        };
        parameters.Add(nameof(ConfirmDeleteDialog.DialogParameters), dialogOption);
        // ShowAsync returns a task of the dialog reference. The next line awaits that task first,
        // then awaits the reference's Result to wait for the user to close the dialog.
        var dialog = DialogService.ShowAsync<ConfirmDeleteDialog>(string.Empty, parameters, ConfirmDialogOption);
        var result = await (await dialog).Result;
        // Only a non-null result that is not cancelled goes on to delete; closing or cancelling
        // the dialog leaves everything unchanged.
        if (result is not null && result.Canceled == false)
        {
            // Set and rendered before the service call, so the delete button shows its loading
            // text while the request is in flight.
            IsDeletingOrEditing = true;
            StateHasChanged();

            if (DeviceActivity is not null)
            {
                // The parent callback depends on the boolean returned here. On false, the card
                // stays in the busy state with no callback.
                if (await DeviceService.DeleteActivityLogAsync(DeviceActivity))
                {
                    // HasDelegate guards against a parent that did not bind DeleteOrEditDone.
                    if (DeleteOrEditDone.HasDelegate)
                    {
                        await DeleteOrEditDone.InvokeAsync();
                    }
                }
                
            }
        }
    }

    /// <summary>
    /// Opens CreateOrEditDeviceActivityDialog in update mode for the given activity. This method
    /// makes no service call itself; it only reacts to how the dialog closes.
    /// </summary>
    private async Task OpenModifyDialog(DeviceActivity activity)
    {
        var parameters = new DialogParameters();
        // Passes the activity object itself, so the dialog receives the same instance that this
        // card renders.
        parameters.Add(DEVICE_ACTIVITY, activity);
        parameters.Add(ACTION, AppAction.Update);
        // The activity category is used as the dialog title.
        var dialog = DialogService.ShowAsync<CreateOrEditDeviceActivityDialog>($"{activity.ActivityCategory}", parameters, CreateOrEditDialogOption);
        var result = await (await dialog).Result;
        // Any non-cancelled close counts as a completed edit and triggers the busy state and the
        // parent callback.
        if (result is not null && result.Canceled == false)
        {
            IsDeletingOrEditing = true;
            StateHasChanged();

            if (DeleteOrEditDone.HasDelegate)
            {
                await DeleteOrEditDone.InvokeAsync();
            }
        }

    }

    /// <summary>
    /// Root markup is a span with a class and a data-testid hook around an outlined MudCard. The
    /// card body is delegated to RenderCardBody as its ChildContent.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "span");
        builder.AddAttribute(1, "Class", "deviceActivityCard");
        builder.AddAttribute(2, "data-testid", "activity-card");
        // The "z-0" class is passed to MudCard as its Class parameter.
        builder.OpenComponent<MudCard>(4);
        builder.AddComponentParameter(5, "Outlined", true);
        builder.AddComponentParameter(6, "Class", "z-0");
        builder.AddAttribute(7, "ChildContent", (RenderFragment)RenderCardBody);
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// Emits the three card sections in order: header, content and actions. Their sequence ranges
    /// (8-10, 33-39 and 66-70) do not overlap with one another or with BuildRenderTree's 0-7.
    /// </summary>
    private void RenderCardBody(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudCardHeader>(8);
        builder.AddComponentParameter(9, "Class", "deviceActivityheader");
        builder.AddAttribute(10, "CardHeaderContent", (RenderFragment)RenderHeaderBar);
        builder.CloseComponent();

        // The content section wraps the activity details in a vertical MudStack (Row false,
        // Spacing 3).
        builder.OpenComponent<MudCardContent>(33);
        builder.AddAttribute(34, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudStack>(35);
            content.AddComponentParameter(36, "Class", "activityContent");
            content.AddComponentParameter(37, "Row", false);
            content.AddComponentParameter(38, "Spacing", 3);
            content.AddAttribute(39, "ChildContent", (RenderFragment)RenderActivityContent);
            content.CloseComponent();
        }));
        builder.CloseComponent();

        // The actions section holds a MudGrid whose items come from RenderActionsGrid.
        builder.OpenComponent<MudCardActions>(66);
        builder.AddComponentParameter(67, "Class", "activityCardAction");
        builder.AddAttribute(68, "ChildContent", (RenderFragment)(actions =>
        {
            actions.OpenComponent<MudGrid>(69);
            actions.AddAttribute(70, "ChildContent", (RenderFragment)RenderActionsGrid);
            actions.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Header bar with a clipboard icon, the bold title and a spacer. It is non-fixed, dense and
    /// has no elevation so it sits inside the card.
    /// </summary>
    private void RenderHeaderBar(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudAppBar>(11);
        builder.AddComponentParameter(12, "Class", "headerAppbar");
        builder.AddComponentParameter(13, "Elevation", 0);
        builder.AddComponentParameter(14, "Fixed", false);
        builder.AddComponentParameter(15, "Dense", true);
        builder.AddAttribute(16, "ChildContent", (RenderFragment)(bar =>
        {
            bar.OpenComponent<MudIcon>(17);
            bar.AddComponentParameter(18, "class", "mr-2");
            bar.AddComponentParameter(19, "Icon", ClipboardIcon);
            bar.AddComponentParameter(20, "Color", Color.Inherit);
            bar.CloseComponent();

            bar.OpenComponent<MudText>(22);
            // ScreenType picks a smaller heading on mobile and tablet layouts: h5 there, h4
            // otherwise.
            bar.AddComponentParameter(23, "Typo", ScreenType.IsMobileTabletLayout() ? Typo.h5 : Typo.h4);
            bar.AddAttribute(24, "ChildContent", (RenderFragment)(title =>
            {
                title.OpenElement(25, "b");
                // The title reads as category, " - ", title. For example, a category of
                // "Maintenance" and a title of "Filter swap" give "Maintenance - Filter swap".
                title.AddContent(27, DeviceActivity.ActivityCategory);
                title.AddContent(28, " - ");
                title.AddContent(29, DeviceActivity.Title);
                title.CloseElement();
            }));
            bar.CloseComponent();

            bar.OpenComponent<MudSpacer>(31);
            bar.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Shows the author row, then the description. A long description goes in an expansion panel
    /// and a short one in plain text.
    /// </summary>
    private void RenderActivityContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudStack>(40);
        builder.AddComponentParameter(41, "Row", true);
        builder.AddAttribute(42, "ChildContent", (RenderFragment)(author =>
        {
            author.OpenComponent<UserAvatarAndName>(43);
            author.AddComponentParameter(44, "Name", DeviceActivity.CreatedBy);
            author.CloseComponent();
        }));
        builder.CloseComponent();

        // The threshold counts characters, not words. A 100-character description still renders as
        // plain text; 101 characters or more switch to the panel.
        if (DeviceActivity.Description.Length > 100)
        {
            builder.OpenComponent<MudExpansionPanel>(45);
            builder.AddComponentParameter(46, "HideIcon", true);
            // Expanded and ExpandedChanged form a manual two-way binding, so isExpensionOpen
            // always reflects the panel state. The title text below changes with it.
            builder.AddComponentParameter(47, "Expanded", isExpensionOpen);
            // The callback is created with this component as receiver, so the panel's change
            // re-renders the card and updates the ellipsis.
            builder.AddComponentParameter(48, "ExpandedChanged", EventCallback.Factory.Create<bool>(this, value => { isExpensionOpen = value; }));
            builder.AddAttribute(49, "TitleContent", (RenderFragment)(title =>
            {
                title.OpenComponent<MudText>(50);
                title.AddComponentParameter(51, "Typo", Typo.body2);
                title.AddComponentParameter(52, "Class", "mt-1");
                title.AddAttribute(53, "ChildContent", (RenderFragment)(text =>
                {
                    // The panel title shows the GetWords result with false, followed by a space.
                    // "..." is appended only while the panel is collapsed, so opening it removes
                    // the ellipsis.
                    text.AddContent(54, DeviceActivity.Description.GetWords(20, false, null, StringSplitOptions.RemoveEmptyEntries) + " " + (isExpensionOpen ? "" : "..."));
                }));
                title.CloseComponent();
            }));
            builder.AddAttribute(55, "ChildContent", (RenderFragment)(rest =>
            {
                rest.OpenComponent<MudText>(56);
                rest.AddComponentParameter(57, "Typo", Typo.body2);
                rest.AddAttribute(58, "ChildContent", (RenderFragment)(text =>
                {
                    // The panel body shows the GetWords result with true, shown only when the
                    // panel is expanded.
                    text.AddContent(59, DeviceActivity.Description.GetWords(20, true, null, StringSplitOptions.RemoveEmptyEntries));
                }));
                rest.CloseComponent();
            }));
            builder.CloseComponent();
        }
        else
        {
            // For descriptions of 100 characters or fewer, the full text is shown directly with
            // margin class "ma-6".
            builder.OpenComponent<MudText>(60);
            builder.AddComponentParameter(61, "Class", "ma-6");
            builder.AddComponentParameter(62, "Typo", Typo.body2);
            builder.AddAttribute(63, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(64, DeviceActivity.Description);
            }));
            builder.CloseComponent();
        }
    }

    /// <summary>
    /// Splits the actions row into a date/time area and a button area. At md widths the items take
    /// 9 and 3 of 12 columns; at sm each takes 6; at xs each takes all 12 and they stack.
    /// </summary>
    private void RenderActionsGrid(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudItem>(71);
        builder.AddComponentParameter(72, "xs", 12);
        builder.AddComponentParameter(73, "sm", 6);
        builder.AddComponentParameter(74, "md", 9);
        builder.AddAttribute(75, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudStack>(76);
            item.AddComponentParameter(77, "AlignItems", (AlignItems?)AlignItems.Start);
            item.AddAttribute(78, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenComponent<MudGrid>(79);
                stack.AddComponentParameter(80, "Class", "ml-2");
                stack.AddAttribute(81, "ChildContent", (RenderFragment)(grid =>
                {
                    // Each call claims a fixed band of sequence numbers. Starting at 82 it uses
                    // 82-101, and starting at 103 it uses 103-122, so both bands stay distinct and
                    // below the next item's 124.
                    RenderDateTimeItem(grid, 82, CalendarIcon, DeviceActivity.CreatedOnDate);
                    // CreatedOnDate and CreatedOnTime are passed as already formatted strings and
                    // shown as-is.
                    RenderDateTimeItem(grid, 103, ClockIcon, DeviceActivity.CreatedOnTime);
                }));
                stack.CloseComponent();
            }));
            item.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<MudItem>(124);
        builder.AddComponentParameter(125, "xs", 12);
        builder.AddComponentParameter(126, "sm", 6);
        builder.AddComponentParameter(127, "md", 3);
        builder.AddAttribute(128, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudStack>(129);
            item.AddComponentParameter(130, "Row", true);
            item.AddComponentParameter(131, "Justify", (Justify?)Justify.FlexEnd);
            item.AddAttribute(132, "ChildContent", (RenderFragment)RenderActionButtons);
            item.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Renders one icon-and-text grid item. All sequence numbers are offsets from the start value,
    /// so callers must space their start values at least 20 apart to avoid collisions.
    /// </summary>
    private void RenderDateTimeItem(RenderTreeBuilder builder, int sequence, string icon, string? value)
    {
        builder.OpenComponent<MudItem>(sequence);
        // sm, md and xs are all 6, so the date and time items sit side by side at every
        // breakpoint.
        builder.AddComponentParameter(sequence + 1, "sm", 6);
        builder.AddComponentParameter(sequence + 2, "md", 6);
        builder.AddComponentParameter(sequence + 3, "xs", 6);
        builder.AddAttribute(sequence + 4, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudStack>(sequence + 5);
            item.AddComponentParameter(sequence + 6, "AlignItems", (AlignItems?)AlignItems.Center);
            item.AddComponentParameter(sequence + 7, "Row", true);
            item.AddAttribute(sequence + 8, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenComponent<MudIcon>(sequence + 9);
                stack.AddComponentParameter(sequence + 10, "Color", Color.Default);
                stack.AddComponentParameter(sequence + 11, "Class", "mt-1");
                // Icon size and, below, text typography shrink on mobile and tablet layouts: Small
                // and overline there, Medium and body1 otherwise.
                stack.AddComponentParameter(sequence + 12, "Size", ScreenType.IsMobileTabletLayout() ? Size.Small : Size.Medium);
                stack.AddComponentParameter(sequence + 13, "Icon", icon);
                stack.CloseComponent();

                stack.OpenComponent<MudText>(sequence + 15);
                stack.AddComponentParameter(sequence + 16, "class", "mr-2");
                stack.AddComponentParameter(sequence + 17, "Typo", ScreenType.IsMobileTabletLayout() ? Typo.overline : Typo.body1);
                stack.AddAttribute(sequence + 18, "ChildContent", (RenderFragment)(text =>
                {
                    // A null value renders as empty text.
                    text.AddContent(sequence + 19, value);
                }));
                stack.CloseComponent();
            }));
            item.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Emits the edit button only when CanEdit is true and the delete button only when CanDelete is
    /// true. With both false the right-hand grid item is empty.
    /// </summary>
    private void RenderActionButtons(RenderTreeBuilder builder)
    {
        if (CanEdit)
        {
            builder.OpenComponent<MudButton>(133);
            // Disabled once an edit or delete has been confirmed, so a second dialog cannot be
            // opened from this card.
            builder.AddComponentParameter(134, "Disabled", IsDeletingOrEditing);
            builder.AddComponentParameter(135, "Variant", Variant.Text);
            builder.AddComponentParameter(136, "data-testId", "edit-activity");
            builder.AddComponentParameter(137, "EndIcon", EditIcon);
            builder.AddComponentParameter(138, "Style", "text-transform:none");
            builder.AddComponentParameter(139, "Color", Color.Info);
            // The lambda reads DeviceActivity at click time, so it edits whatever activity the
            // parameter holds then.
            builder.AddComponentParameter(140, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenModifyDialog(DeviceActivity)));
            builder.AddAttribute(141, "ChildContent", (RenderFragment)(button =>
            {
                button.OpenComponent<MudText>(142);
                button.AddComponentParameter(143, "Class", "mr-1");
                button.AddComponentParameter(144, "Typo", Typo.h2);
                button.AddAttribute(145, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddContent(146, (string)Loc["common.edit"]);
                }));
                button.CloseComponent();
            }));
            builder.CloseComponent();
        }

        // Uses MyProgressButton rather than MudButton so it can show LoadingText while
        // IsDeletingOrEditing is true.
        if (CanDelete)
        {
            builder.OpenComponent<MyProgressButton>(147);
            // Loading is driven by the same flag as the edit button's Disabled state, so the two
            // buttons change together when either action is confirmed.
            builder.AddComponentParameter(148, "Loading", IsDeletingOrEditing);
            builder.AddComponentParameter(149, "Class", "ml-4");
            builder.AddComponentParameter(150, "LoadingText", (string)Loc["common.button.deleting"]);
            builder.AddComponentParameter(151, "Variant", Variant.Text);
            builder.AddComponentParameter(152, "data-testid", "delete-activity");
            builder.AddComponentParameter(153, "EndIcon", DeleteIcon);
            builder.AddComponentParameter(154, "Style", "text-transform:none");
            builder.AddComponentParameter(155, "Color", Color.Error);
            // Id and ActivityCategory are read when the button is clicked. The delete itself goes
            // through the DeviceActivity property inside DeleteActivityAsync.
            builder.AddComponentParameter(156, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DeleteActivityAsync(DeviceActivity.Id, DeviceActivity.ActivityCategory)));
            builder.AddAttribute(157, "ChildContent", (RenderFragment)(button =>
            {
                button.OpenComponent<MudText>(158);
                button.AddComponentParameter(159, "Class", "mr-1");
                button.AddComponentParameter(160, "Typo", Typo.h2);
                button.AddAttribute(161, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddContent(162, (string)Loc["delete"]);
                }));
                button.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
