/*
 * Provides one page for both creating a support company and editing an existing one, built with
 * render-tree calls. On initialization it loads a stored unsaved draft or, when editing, the
 * record from the support service. It then subscribes to the model's PropertyChanged so that each
 * change the model raises is written back to the data store as that draft. Form fields write
 * straight into the shared support model, and the form's validity flows back through
 * IsValidChanged into success, which checkState combines with the required values to enable
 * saving. Creating saves at once, while editing first asks for confirmation, and leaving for an
 * address outside the create and edit routes discards the draft.
 */
namespace Torrinix.AdminPortal.Pages;

using System.ComponentModel;
using System.Linq.Expressions;

using Torrinix.AdminPortal.Shared.Components;
using Torrinix.AdminPortal.Shared.Components.Dialogs;
using Torrinix.AdminPortal.Shared.Validation;
using Models;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;

using MudBlazor;

/// <summary>
/// The same component serves both routes. Rendering treats an empty SupportId as create mode, while
/// loading and Dispose test the address for "edit" and "create".
/// </summary>
[Authorize]
[Layout(typeof(Shared.MainLayout))]
[Route("/supports/create")]
[Route("/supports/edit/{SupportId}")]
public sealed class CreateSupport : SelmelixComponent, IDisposable
{
    /// <summary>
    /// Filled only by the edit route; on the create route it keeps its empty default, which every
    /// create-versus-edit choice in rendering checks.
    /// </summary>
    [Parameter]
    public string SupportId { get; set; } = string.Empty;

    [Inject] private Services.SupportCompany.ISupportService SupportService { get; set; }
    [Inject] private Services.Subscription.ISubscriptionService SubscriptionService { get; set; }
    private string[] errors = Array.Empty<string>();
    private MudForm form = new();
    /// <summary>
    /// Replaced by the live field through a reference capture in RenderTextField, so the uniqueness
    /// error set after a failed save lands on the rendered name input.
    /// </summary>
    private MudTextField<string> nameField = new();
    /// <summary>
    /// Keeps the save button disabled until the form reports valid and all four required values are
    /// non-empty; Department and Description are optional, matching their labels without an
    /// asterisk. For example, a valid form with an empty WebSite still cannot be saved.
    /// </summary>
    private bool checkState => !success || string.IsNullOrEmpty(support.Name) || string.IsNullOrEmpty(support.Email) ||
                               string.IsNullOrEmpty(support.WebSite) || string.IsNullOrEmpty(support.ContactNumber);

    /// <summary>
    /// Indicates if the support already has unsaved or unmodified changes loaded and
    /// ready to continue updating.
    /// </summary>
    private bool hasUnsaved = false;

    /// <summary>
    /// Indicates if the support is currently being saved.
    /// </summary>
    private bool isSaving = false;

    /// <summary>
    /// The current support model being updated.
    /// </summary>
    private SupportCompany support = new();
    /// <summary>
    /// Receives any stored draft in InitializeDataAsync; when one exists it replaces the model that
    /// would otherwise start empty or come from the service.
    /// </summary>
    private SupportCompany unSavedSupport = new();

    /// <summary>
    /// Indicates if the current support information is valid.
    /// </summary>
    private bool success = false;
    /// <summary>
    /// Parsed from SupportId only when editing and used in the draft's data store key, so the draft
    /// for one edited record is kept apart from drafts of other records.
    /// </summary>
    private Guid supportId = Guid.Empty;
    /// <summary>
    /// Created in OnInitializedAsync because it needs the localizer; its ValidateValue is handed to
    /// the form as the validation function.
    /// </summary>
    private SupportCompanyFluentValidator validator;

    public void Dispose()
    {
        // The current address is checked at disposal: moving between create and edit addresses
        // keeps the draft, while going anywhere else removes it and detaches the handler so the
        // discarded model no longer writes to the store. The edit success path only navigates, so
        // its draft is cleared here once it reaches the record's page.
        if (!NavManager.Uri.Contains("edit") && !NavManager.Uri.Contains("create"))
        {
            DataStoreService.Remove($"/support/{supportId}/unsaved");
            support.PropertyChanged -= OnPropertyChanged;
        }
    }
    public async Task InitializeDataAsync()
    {
        // Looks up a draft saved under this record's key before choosing the mode; hasUnsaved
        // records whether one was found so both initializers can prefer it.
        hasUnsaved = DataStoreService.TryGetValue($"/support/{supportId}/unsaved", out unSavedSupport);
        
        if (NavManager.Uri.Contains("edit"))
        {
            await InitializeEditSupportAsync();
        }
        else
        {
            InitializeCreateSupport();
        }
    }
    protected override async Task OnInitializedAsync()
    {
        // Built before the first await in this method, so the form has its validator when the
        // component first renders.
        validator = new(Loc);
        // An unparsable id on the edit route shows a warning and navigates away; execution
        // continues with supportId left empty.
        if (NavManager.Uri.Contains("edit") && !Guid.TryParse(SupportId, out supportId))
        {
            Snackbar.Add($"{SupportId} is not a valid Id.", Severity.Warning);
            NavigateToSupports();
        }
        await InitializeDataAsync();
        // Opened by its address, no other page has ended the loading state the portal starts in.
        LoadingStateStore.SetLoadingState(false);
        // Subscribed only after loading, because loading may replace support with a draft or
        // fetched instance; subscribing earlier would attach the handler to the discarded default
        // object.
        support.PropertyChanged += OnPropertyChanged;
        await base.OnInitializedAsync();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers are fixed literals so Blazor's diff can match frames between renders;
        // nested fragments and regions start again at zero because each has its own numbering
        // scope.
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "create-support d-flex flex-column flex-grow-1");

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "d-flex flex-row");
        builder.OpenComponent<MudIconButton>(4);
        builder.AddComponentParameter(5, "Class", "btn-back");
        builder.AddComponentParameter(6, "Icon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M15.41 7.41L14 6l-6 6 6 6 1.41-1.41L10.83 12z\"/>");
        // The back arrow leaves without saving: in create mode it goes to the support list, in
        // edit mode back to the record's page.
        builder.AddComponentParameter(7, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, string.IsNullOrEmpty(SupportId) ? new Action(CancelCreate) : CancelEdit));
        builder.CloseComponent();
        builder.OpenComponent<MudText>(8);
        builder.AddComponentParameter(9, "Class", "mt-2 ml-2");
        builder.AddComponentParameter(10, "Typo", Typo.h1);
        builder.AddComponentParameter(11, "ChildContent", (RenderFragment)(title =>
            title.AddContent(0, string.IsNullOrEmpty(SupportId) ? Loc["support.create.title"].Value : Loc["support.edit.title"].Value)));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenComponent<MudCard>(12);
        builder.AddComponentParameter(13, "Outlined", true);
        builder.AddComponentParameter(14, "Class", "mb-1 mt-0 pt-1");
        builder.AddComponentParameter(15, "Style", "padding:1.0%;");
        builder.AddComponentParameter(16, "ChildContent", (RenderFragment)(card =>
        {
            card.OpenComponent<MudCardHeader>(0);
            card.AddComponentParameter(1, "CardHeaderContent", (RenderFragment)(header =>
            {
                header.OpenComponent<PathComponent>(0);
                header.CloseComponent();
            }));
            card.CloseComponent();

            card.OpenComponent<MudCardContent>(2);
            card.AddComponentParameter(3, "Class", "info ma-4");
            card.AddComponentParameter(4, "ChildContent", (RenderFragment)RenderForm);
            card.CloseComponent();

            card.OpenComponent<MudCardContent>(5);
            card.AddComponentParameter(6, "Class", "d-flex flex-row-reverse gap-4");
            card.AddComponentParameter(7, "ChildContent", (RenderFragment)RenderActions);
            card.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// Renders the support form with the edit note when editing.
    /// </summary>
    private void RenderForm(RenderTreeBuilder builder)
    {
        // The edit note appears only in edit mode. The form's sequence numbers start at 6, so they
        // stay distinct from the note's whether or not the note is rendered.
        if (!string.IsNullOrEmpty(SupportId))
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex flex-row mt-0 mb-2");
            builder.OpenComponent<MudText>(2);
            builder.AddComponentParameter(3, "Typo", Typo.body2);
            builder.AddComponentParameter(4, "Class", "previous-path");
            builder.AddComponentParameter(5, "ChildContent", (RenderFragment)(note =>
            {
                note.OpenElement(0, "strong");
                note.AddContent(1, Loc["support.edit.note"].Value);
                note.CloseElement();
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }

        builder.OpenComponent<MudForm>(6);
        builder.AddComponentParameter(7, "Model", support);
        builder.AddComponentParameter(8, "Validation", validator?.ValidateValue);
        builder.AddComponentParameter(9, "ValidationDelay", 0);
        // IsValid is passed in and IsValidChanged writes back into success, a two-way binding that
        // feeds checkState; a zero ValidationDelay validates on every change.
        builder.AddComponentParameter(10, "IsValid", success);
        builder.AddComponentParameter(11, "IsValidChanged", EventCallback.Factory.Create<bool>(this, value => { success = value; }));
        builder.AddComponentParameter(12, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudGrid>(0);
            content.AddComponentParameter(1, "Class", "px-4");
            content.AddComponentParameter(2, "ChildContent", (RenderFragment)(grid =>
            {
                RenderColumn(grid, 0, RenderCompanyFields);
                RenderColumn(grid, 1, RenderWebFields);
            }));
            content.CloseComponent();
        }));
        builder.AddComponentReferenceCapture(13, reference => form = (MudForm)reference);
        builder.CloseComponent();
    }

    private static void RenderColumn(RenderTreeBuilder builder, int sequence, RenderFragment fields)
    {
        // The region uses the caller's sequence, so the inner frames can reuse the same numbers
        // for both columns. On MudBlazor's twelve-column grid, each item spans the full width on
        // extra-small screens and five columns from small screens up.
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudItem>(0);
        builder.AddComponentParameter(1, "xs", 12);
        builder.AddComponentParameter(2, "sm", 5);
        builder.AddComponentParameter(3, "ChildContent", (RenderFragment)(item =>
        {
            item.OpenComponent<MudPaper>(0);
            item.AddComponentParameter(1, "Elevation", 0);
            item.AddComponentParameter(2, "Square", true);
            item.AddComponentParameter(3, "Class", "d-flex flex-column");
            item.AddComponentParameter(4, "ChildContent", fields);
            item.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    private void RenderCompanyFields(RenderTreeBuilder builder)
    {
        RenderLabel(builder, 0, "support.company", true);
        // Only the company name captures its field reference, because a failed save reports a
        // duplicate name through nameField.
        RenderTextField(builder, 1, "info-input", () => support.Name, "support.company.note", "company-name",
            support.Name, value => support.Name = value, captureName: true);

        RenderLabel(builder, 2, "support.contact", true);
        RenderTextField(builder, 3, "info-input", () => support.ContactNumber, "support.contact.note", "company-contact",
            support.ContactNumber, value => support.ContactNumber = value);

        RenderLabel(builder, 4, "common.email", true);
        RenderTextField(builder, 5, "info-input", () => support.Email, "support.email.note", "company-email",
            support.Email, value => support.Email = value);

        RenderLabel(builder, 6, "support.department", false);
        RenderTextField(builder, 7, "info-input mb-4", () => support.Department, "support.department.note", "company-department",
            support.Department, value => support.Department = value);
    }

    private void RenderWebFields(RenderTreeBuilder builder)
    {
        RenderLabel(builder, 0, "support.url", true);
        RenderTextField(builder, 1, "info-input ", () => support.WebSite, "support.url.note", "company-url",
            support.WebSite, value => support.WebSite = value);

        RenderLabel(builder, 2, "support.des", false);
        RenderTextField(builder, 3, "description-field", () => support.Description, "support.des.note", "company-description",
            support.Description, value => support.Description = value, lines: 4);

        // A character counter shows the description's current length against a limit of 50 and
        // turns red above it, so 63 characters shows "63 / 50" in red. With a null Description the
        // length is null, nothing appears before the slash and the comparison is false, so the
        // text is not red.
        builder.OpenElement(4, "p");
        builder.AddAttribute(5, "class", "mud-input-control-helper-container px-2 mud-input-helper-text d-flex flex-column gap-0");
        builder.OpenElement(6, "span");
        builder.AddAttribute(7, "class", "me-auto");
        builder.AddContent(8, Loc["support.des.note2"].Value);
        builder.CloseElement();
        builder.OpenElement(9, "div");
        builder.AddAttribute(10, "class", "d-flex flex-row");
        builder.OpenElement(11, "span");
        builder.AddAttribute(12, "class", "mb-4");
        builder.AddAttribute(13, "style", support.Description?.Length > 50 ? "color:red" : "");
        builder.AddContent(14, support.Description?.Length);
        builder.AddMarkupContent(15, " &nbsp ");
        builder.CloseElement();
        builder.AddMarkupContent(16, "<span class=\"mb-4\"> / 50 </span>");
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Renders a field label, marked with an asterisk when the field is required.
    /// </summary>
    private void RenderLabel(RenderTreeBuilder builder, int sequence, string textKey, bool required)
    {
        // Required labels sit with their asterisk in a flex row that carries the top margin, while
        // optional labels take that margin on the text itself, so both kinds are spaced the same.
        builder.OpenRegion(sequence);
        if (required)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "mt-8 d-flex flex-row");
        }
        builder.OpenComponent<MudText>(2);
        builder.AddComponentParameter(3, "Class", required ? "info-label" : "mt-8 info-label");
        builder.AddComponentParameter(4, "Typo", Typo.h5);
        builder.AddComponentParameter(5, "ChildContent", (RenderFragment)(label => label.AddContent(0, Loc[textKey].Value)));
        builder.CloseComponent();
        if (required)
        {
            builder.AddMarkupContent(6, "<span class=\"required-label\">*</span>");
            builder.CloseElement();
        }
        builder.CloseRegion();
    }

    private void RenderTextField(RenderTreeBuilder builder, int sequence, string cssClass, Expression<Func<string>> field,
        string helperKey, string testId, string value, Action<string> setValue, int lines = 1, bool captureName = false)
    {
        // Binds one text field to a model property: Value shows the current value, ValueChanged
        // runs the setter that writes into support, and For points validation at the same
        // property. Immediate updates the model on each keystroke rather than on blur, so
        // checkState follows typing.
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudTextField<string>>(0);
        builder.AddComponentParameter(1, "Class", cssClass);
        builder.AddComponentParameter(2, "For", field);
        builder.AddComponentParameter(3, "Immediate", true);
        builder.AddComponentParameter(4, "Variant", Variant.Outlined);
        builder.AddComponentParameter(5, "HelperText", Loc[helperKey].Value);
        builder.AddComponentParameter(6, "data-testid", testId);
        builder.AddComponentParameter(7, "Value", value);
        builder.AddComponentParameter(8, "ValueChanged", EventCallback.Factory.Create(this, setValue));
        // Lines is set only for multi-line fields, so single-line fields keep the component's
        // default.
        if (lines > 1)
        {
            builder.AddComponentParameter(9, "Lines", lines);
        }
        if (captureName)
        {
            builder.AddComponentReferenceCapture(10, reference => nameField = (MudTextField<string>)reference);
        }
        builder.CloseComponent();
        builder.CloseRegion();
    }

    private void RenderActions(RenderTreeBuilder builder)
    {
        // Create mode saves directly, while edit mode goes through a confirmation dialog before
        // EditSupportAsync runs.
        bool creating = string.IsNullOrEmpty(SupportId);

        builder.OpenComponent<MyProgressButton>(0);
        builder.AddComponentParameter(1, "id", "next-create-group-button");
        builder.AddComponentParameter(2, "Loading", isSaving);
        builder.AddComponentParameter(3, "LoadingText", Loc["common.button.saving"].Value);
        builder.AddComponentParameter(4, "Color", Color.Primary);
        builder.AddComponentParameter(5, "Variant", Variant.Filled);
        builder.AddComponentParameter(6, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, creating ? new Func<Task>(CreateSupportAsync) : OpenComfirmDialogAsync));
        builder.AddComponentParameter(7, "Disabled", checkState);
        builder.AddComponentParameter(8, "ChildContent", (RenderFragment)(text =>
            text.AddContent(0, creating ? Loc["support.add"].Value : Loc["common.saveChanges"].Value)));
        builder.CloseComponent();

        builder.OpenComponent<MudButton>(9);
        builder.AddComponentParameter(10, "id", "cancel-create-group-button");
        builder.AddComponentParameter(11, "Color", Color.Secondary);
        // Cancel is disabled while a save is in progress, during which the save button shows its
        // loading text from isSaving.
        builder.AddComponentParameter(12, "Disabled", isSaving);
        builder.AddComponentParameter(13, "Variant", Variant.Outlined);
        builder.AddComponentParameter(14, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, creating ? new Action(NavigateToSupports) : CancelEdit));
        builder.AddComponentParameter(15, "ChildContent", (RenderFragment)(text => text.AddContent(0, Loc["cancel"].Value)));
        builder.CloseComponent();
    }

    private void CancelEdit()
    {
        // Does nothing in create mode; in edit mode it returns to the record's page without
        // saving.
        if (!string.IsNullOrEmpty(SupportId))
        {
            NavManager.NavigateTo("/supports/" + SupportId);
        }
    }

    private async Task CreateSupportAsync()
    {
        // The service returns the new id and whether the name was unique, and an empty id means
        // the save failed. On success the draft is removed, UserSupportIsAdmin is set to true for
        // the new id and the list is shown. On failure the name field shows the uniqueness message
        // only when the name was the cause.
        isSaving = true;
        (Guid newSupportId, bool uniqueName) = await SupportService.AddSupportAsync(support).ConfigureAwait(false);
        if (newSupportId != Guid.Empty)
        {
            Snackbar.Add($"{support.Name} successfully created.", Severity.Success);
            DataStoreService.Remove($"/support/{supportId}/unsaved");
            AppStorage.UserSupportIsAdmin[newSupportId] = true;
            NavigateToSupports();
        }
        else
        {
            nameField.Error = !uniqueName;
            if (nameField.Error)
            {
                nameField.ErrorText = Loc["mustBeUnique"];
            }
        }
        // Reset on both paths, so the buttons leave their loading state after a failed save.
        isSaving = false;
    }

    private async Task EditSupportAsync()
    {
        // The subscription call runs before isSaving is set; the explicit StateHasChanged then
        // shows the loading state while the update call is pending.
        await SubscriptionService.AddToSupportSupscriptionsAsync(support.Id, support.Name);
        isSaving = true;
        StateHasChanged();
        (bool ok, bool uniqueName) = await SupportService.UpdateSupportAsync(support).ConfigureAwait(false);
        // On failure the name field is marked only when the duplicate name caused it, and the form
        // stays open for correction.
        if (ok)
        {
            Snackbar.Add(Loc["common.successfullyUpdated"].Format(support.Name), Severity.Success);
            NavManager.NavigateTo("/supports/" + SupportId);
        }
        else
        {
            nameField.Error = !uniqueName;
            if (nameField.Error)
            {
                nameField.ErrorText = Loc["mustBeUnique"];
            }
        }
        isSaving = false;
    }

    private void InitializeCreateSupport()
    {
        // In create mode a stored draft restores the earlier input; otherwise the empty model from
        // the field initializer stays.
        if (hasUnsaved)
        {
            support = unSavedSupport;
        }
    }

    private async Task InitializeEditSupportAsync()
    {
        SupportCompany supCompany = await SupportService.GetSupportAsync(supportId);
        // A record with an empty Id means none was found, so a warning is shown and the page
        // navigates back to the list.
        if (supCompany.Id == Guid.Empty)
        {
            ReturnToSupportCompanies();
        }
        // A stored draft takes precedence over the service's copy, so unsaved edits survive moving
        // between the create and edit addresses.
        support = hasUnsaved ? unSavedSupport : supCompany;
        // Requests a re-render through the component's dispatcher so the loaded model is shown.
        await InvokeAsync(StateHasChanged);
    }

    private void CancelCreate()
    {
        NavManager.NavigateTo("/supports");
    }

    private void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Each change event writes the sender, the current model, under the draft key; events
        // without a sender are ignored.
        if (sender is null)
        {
            return;
        }

        DataStoreService.Update<SupportCompany>($"/support/{supportId}/unsaved", () => (SupportCompany)sender);
    }

    /// <summary>
    /// Open the confirmation dialog.
    /// </summary>
    private async Task OpenComfirmDialogAsync()
    {
        var dialogParameters = new DialogParameters();
        Models.DialogParameters.ConfirmDialogParameters item = new()
        {
            Title = Loc["support.edit.comfirm.title"],
            SubText1 = Loc["support.edit.confirm.description"],
            ConfirmActionButtonText = Loc["common.button.confirm"],
            ButtonAction = Models.DialogParameters.ButtonAction.Continue,
            HasImage = false
        };
        // The confirm dialog receives its settings under the parameter name "DialogParameters", so
        // this key must match that name.
        dialogParameters.Add("DialogParameters", item);

        var dialog = await DialogService.ShowAsync<ConfirmDeleteDialog>(
            string.Empty, dialogParameters, ConfirmDialogOption);

        var dialogResult = await dialog.Result;

        // The edit is saved only on a non-null result that was not canceled; closing or cancelling
        // leaves the form as it is.
        if (dialogResult is not null && !dialogResult.Canceled)
        {
            await EditSupportAsync();
        }
    }

    /// <summary>
    /// Navigates back to the support home page and displays a warning message.
    /// </summary>
    private void ReturnToSupportCompanies()
    {
        // The localized warning is cast to MarkupString, so any HTML in it is rendered rather than
        // shown as literal text.
        Snackbar.Add((MarkupString)Loc["support.warning"].ToString(), Severity.Warning);
        NavigateToSupports();
    }
}
