/*
 * Renders a header action bar with an Edit dropdown menu and, when CanDelete is set, a separate
 * delete button beside it. The menu items navigate to routes built from BaseUrl and Id, and
 * IsDefaultGroup and CanDelete decide which items appear. The delete button runs DeleteAsync,
 * which opens a confirmation dialog carrying DeleteDialogParameters and invokes
 * OnConfirmDeleteClicked only after the user confirms, while isDeleting drives the button's
 * loading state. DialogService, ConfirmDialogOption, Loc and NavManager come from the inherited
 * SelmelixComponent.
 */
using Torrinix.AdminPortal.Models.DialogParameters;
using Torrinix.AdminPortal.Shared.Components.Dialogs;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components;

public class InfoHeaderActions : SelmelixComponent
{
	/// <summary>
	/// Show delete button
	/// </summary>
	[Parameter]
	public bool CanDelete { get; set; }

	/// <summary>
	/// Custom class
	/// </summary>
	[Parameter]
	public string Class { get; set; }

	/// <summary>
	/// True when group is default one
	/// </summary>
	[Parameter]
	public bool IsDefaultGroup { get; set; }

	/// <summary>
	/// Delete confirmation callback
	/// </summary>
	[Parameter]
	public EventCallback OnConfirmDeleteClicked { get; set; }

	/// <summary>
	/// Passed unchanged to the MudMenu; with the TransformOrigin default, the dropdown's top centre
	/// is placed at the activator button's bottom centre.
	/// </summary>
	[Parameter]
	public Origin AnchorOrigin { get; set; } = Origin.BottomCenter;

	/// <summary>
	/// Base path for urls -> /baseUrl/id...
	/// </summary>
	[Parameter]
	public string BaseUrl { get; set; } = string.Empty;


	/// <summary>
	/// Delete dialog
	/// </summary>
	[Parameter]
	public ConfirmDialogParameters DeleteDialogParameters { get; set; } = new();

	/// <summary>
	/// Plain-text label of the edit menu item, which is rendered only when CanDelete is true.
	/// </summary>
	[Parameter]
	public string EditInfoText { get; set; } = string.Empty;

	/// <summary>
	/// Group id
	/// </summary>
	[Parameter]
	public Guid Id { get; set; } = Guid.Empty;

	[Parameter]
	public string Name { get; set; } = string.Empty;

	/// <summary>
	/// Passed unchanged to the MudMenu and paired with AnchorOrigin to position the dropdown.
	/// </summary>
	[Parameter]
	public Origin TransformOrigin { get; set; } = Origin.TopCenter;

	/// <summary>
	/// Feeds the delete button's Loading parameter and is changed only inside DeleteAsync.
	/// </summary>
	private bool isDeleting;

	/// <summary>
	/// Shows ConfirmDeleteDialog, waits for it to close, and runs the parent's delete callback only
	/// on a confirmed result.
	/// </summary>
	public async Task DeleteAsync()
	{
		DialogParameters parameters = new DialogParameters();
		// The key is matched by name to a parameter of ConfirmDeleteDialog, so renaming either
		// side stops the parameters from reaching the dialog.
		parameters.Add("DialogParameters", DeleteDialogParameters);

		// The outer await opens the dialog with an empty title and returns its reference, and the
		// inner await on Result waits until the user closes it.
		DialogResult result = await (await DialogService.ShowAsync<ConfirmDeleteDialog>(string.Empty, parameters, ConfirmDialogOption)).Result;
		// A null result or a cancelled dialog skips the callback entirely, leaving isDeleting
		// false.
		if(result != null && !result.Canceled)
		{
			isDeleting = true;
			// While the parent's delete work runs, isDeleting stays true so the progress button
			// can show the deleting text.
			await OnConfirmDeleteClicked.InvokeAsync();
		}

		// Reset on every path, confirmed or not, so the button leaves its loading state once the
		// callback has finished.
		isDeleting = false;
	}

	/// <summary>
	/// Lets code holding a reference to this component ask it to re-render after changing its
	/// inputs from outside.
	/// </summary>
	public void Refresh() => StateHasChanged();

	/// <summary>
	/// The integer passed with each builder call is a fixed sequence number that lets the renderer
	/// match frames between renders, so every call site needs its own unique number.
	/// </summary>
	protected override void BuildRenderTree(RenderTreeBuilder __builder)
	{
		__builder.OpenElement(0, "div");
		// Class is appended after the fixed classes; when it is null the string simply ends with a
		// trailing space.
		__builder.AddAttribute(1, "class", "d-flex flex-row gap-2 info-actions " + Class);

		__builder.OpenComponent<MudMenu>(2);
		__builder.AddAttribute(3, nameof(MudMenu.AnchorOrigin), AnchorOrigin);
		// The menu opens on a left click of the activator button.
		__builder.AddAttribute(4, nameof(MudMenu.ActivationEvent), MouseEvent.LeftClick);
		__builder.AddAttribute(5, nameof(MudMenu.TransformOrigin), TransformOrigin);
		__builder.AddAttribute(6, nameof(MudMenu.Dense), true);
		__builder.AddAttribute(7, nameof(MudMenu.Color), Color.Primary);
		__builder.AddAttribute(8, nameof(MudMenu.DropShadow), false);
		__builder.AddAttribute(9, nameof(MudMenu.PopoverClass), "popover-menu");

		__builder.AddAttribute(10, nameof(MudMenu.ActivatorContent), (RenderFragment)(__builder2 =>
			{
				__builder2.OpenComponent<MudButton>(11);
				__builder2.AddAttribute(12, nameof(MudButton.Variant), Variant.Outlined);
				__builder2.AddAttribute(13, nameof(MudButton.DropShadow), false);
				__builder2.AddAttribute(14, nameof(MudButton.Color), Color.Primary);

				__builder2.AddAttribute(15, nameof(MudButton.ChildContent), (RenderFragment)(__builder3 =>
					{
						__builder3.OpenComponent<MudText>(16);
						__builder3.AddAttribute(17, nameof(MudText.Class), "mr-2");
						__builder3.AddAttribute(18, nameof(MudText.Typo), Typo.h3);

						__builder3.AddAttribute(19, nameof(MudText.ChildContent), (RenderFragment)(__builder4 =>
							{
								__builder4.AddContent(20, (string)Loc["common.edit"]);
							}));

						__builder3.CloseComponent();
						__builder3.AddMarkupContent(21, "\n                ");
						__builder3.OpenComponent<MudIcon>(22);
						__builder3.AddAttribute(23, nameof(MudIcon.Icon), "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M7 10l5 5 5-5z\"/>");
						__builder3.CloseComponent();
					}));

				__builder2.CloseComponent();
			}));

		__builder.AddAttribute(24, nameof(MudMenu.ChildContent), (RenderFragment)(__builder2 =>
			{
				__builder2.OpenComponent<MudMenuItem>(25);
				__builder2.AddAttribute(26, nameof(MudMenuItem.Style), "min-width: 176px;");
				// With BaseUrl "/groups", this navigates to "/groups/{Id}/add/users"; an empty
				// BaseUrl gives "/{Id}/add/users".
				__builder2.AddAttribute(27, nameof(MudMenuItem.OnClick), EventCallback.Factory.Create<MouseEventArgs>(this, () => NavManager.NavigateTo($"{BaseUrl}/{Id}/add/users")));

				__builder2.AddAttribute(28, nameof(MudMenuItem.ChildContent), (RenderFragment)(__builder3 =>
					{
						__builder3.OpenElement(29, "div");
						__builder3.AddAttribute(30, "class", "menu-item");
						__builder3.AddContent(31, (string)Loc["common.manageUsers"]);
						__builder3.AddContent(32, " ");
						__builder3.OpenComponent<MudIcon>(33);
						__builder3.AddAttribute(34, nameof(MudIcon.Icon), "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>");
						__builder3.CloseComponent();
						__builder3.CloseElement();
					}));

				__builder2.CloseComponent();

				// The default group gets no manage-devices item or divider, so its menu may hold
				// only the users entry.
				if(!IsDefaultGroup)
				{
					__builder2.OpenComponent<MudDivider>(35);
					__builder2.CloseComponent();
					__builder2.AddMarkupContent(36, "\n                ");
					__builder2.OpenComponent<MudMenuItem>(37);
					// Same route shape as the users item, ending in "/add/devices", e.g.
					// "/groups/{Id}/add/devices".
					__builder2.AddAttribute(38, nameof(MudMenuItem.OnClick), EventCallback.Factory.Create<MouseEventArgs>(this, () => NavManager.NavigateTo($"{BaseUrl}/{Id}/add/devices")));

					__builder2.AddAttribute(39, nameof(MudMenuItem.ChildContent), (RenderFragment)(__builder3 =>
						{
							__builder3.OpenElement(40, "div");
							__builder3.AddAttribute(41, "class", "menu-item mud-text-primary");
							__builder3.AddContent(42, (string)Loc["common.manageDevices"]);
							__builder3.AddContent(43, " ");
							__builder3.OpenComponent<MudIcon>(44);
							__builder3.AddAttribute(45, nameof(MudIcon.Icon), "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>");
							__builder3.CloseComponent();
							__builder3.CloseElement();
						}));

					__builder2.CloseComponent();
				}

				// The edit item and its divider are tied to CanDelete, not to a separate flag.
				if(CanDelete)
				{
					__builder2.OpenComponent<MudDivider>(46);
					__builder2.CloseComponent();
					__builder2.AddMarkupContent(47, "\n                ");
					__builder2.OpenComponent<MudMenuItem>(48);
					// Unlike the add routes, the edit route puts the action before the id, e.g.
					// "/groups/edit/{Id}".
					__builder2.AddAttribute(49, nameof(MudMenuItem.OnClick), EventCallback.Factory.Create<MouseEventArgs>(this, () => NavManager.NavigateTo($"{BaseUrl}/edit/{Id}")));

					__builder2.AddAttribute(50, nameof(MudMenuItem.ChildContent), (RenderFragment)(__builder3 =>
						{
							__builder3.OpenElement(51, "div");
							__builder3.AddAttribute(52, "class", "menu-item mud-text-primary");
							__builder3.AddContent(53, EditInfoText);
							__builder3.CloseElement();
						}));

					__builder2.CloseComponent();
				}
			}));

		__builder.CloseComponent();

		// The delete button sits outside the menu, next to it, and only appears when CanDelete is
		// true.
		if(CanDelete)
		{
			__builder.OpenComponent<MyProgressButton>(54);
			// Parameters are passed to MyProgressButton by string name, so each string must match
			// a parameter name on that component exactly.
			__builder.AddAttribute(55, "Loading", isDeleting);
			__builder.AddAttribute(56, "LoadingText", (string)Loc["common.button.deleting"]);
			__builder.AddAttribute(57, "id", "delete-group-button");
			__builder.AddAttribute(58, "Class", "mud-button-text-error-lighten");
			__builder.AddAttribute(59, "Variant", Variant.Outlined);
			__builder.AddAttribute(60, "DropShadow", false);
			// Created with this component as the receiver, so the component re-renders after
			// DeleteAsync completes.
			__builder.AddAttribute(61, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, DeleteAsync));

			__builder.AddAttribute(62, "ChildContent", (RenderFragment)(__builder2 =>
				{
					__builder2.OpenComponent<MudText>(63);
					__builder2.AddAttribute(64, nameof(MudText.Class), "mr-2");
					__builder2.AddAttribute(65, nameof(MudText.Typo), Typo.h3);

					__builder2.AddAttribute(66, nameof(MudText.ChildContent), (RenderFragment)(__builder3 =>
						{
							__builder3.AddContent(67, (string)Loc["delete"]);
						}));

					__builder2.CloseComponent();
					__builder2.AddMarkupContent(68, "\n            ");
					__builder2.OpenComponent<MudIcon>(69);
					__builder2.AddAttribute(70, nameof(MudIcon.Icon), "<svg width=\"78\" height=\"92\" viewBox=\"0 0 78 92\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"M75 19.9173C61.68 18.5146 48.28 17.792 34.92 17.792C27 17.792 19.08 18.2171 11.16 19.0672L3 19.9173M25 15.6243L25.88 10.056C26.52 6.01793 27 3 33.76 3H44.24C51 3 51.52 6.18795 52.12 10.0985L53 15.6243M66.3996 33.3493L63.7996 76.1529C63.3596 82.8263 62.9996 88.012 51.8396 88.012H26.1596C14.9996 88.012 14.6396 82.8263 14.1996 76.1529L11.5996 33.3493M32.3184 64.6337H45.6384M29 47.6313H49\" stroke-width=\"6\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/></svg>");
					// Stroke and fill both follow currentColor, so the icon takes the button's
					// text colour, and ViewBox repeats the viewBox declared in the icon markup.
					__builder2.AddAttribute(71, nameof(MudIcon.Style), "stroke:currentColor; fill:currentColor");
					__builder2.AddAttribute(72, nameof(MudIcon.ViewBox), "0 0 78 92");
					__builder2.CloseComponent();
				}));

			__builder.CloseComponent();
		}

		__builder.CloseElement();
	}
}
