/*
 * Renders a MudBlazor confirmation dialog from the typed ConfirmDialogParameters. The content area
 * has an optional inline icon, a title and two lines of text, and below them sit a Cancel button
 * and a confirm button. Confirm closes the dialog with an Ok result, and Cancel goes through the
 * base class to cancel the dialog instance. The render tree is built by hand, so every open or
 * attribute call carries a fixed sequence number. Those numbers are fixed per call site and must
 * not be reused inside one fragment.
 */
using Torrinix.AdminPortal.Models.DialogParameters;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Dialogs;

public class ConfirmDeleteDialog : SelmelixDialog<ConfirmDialogParameters>
{
    /// <summary>
    /// Full SVG markup handed to MudIcon as its Icon value. The ViewBox given beside it repeats the
    /// svg's own viewBox, so change both together if the artwork changes.
    /// </summary>
    private string icon = "<svg width=\"78\" height=\"92\" viewBox=\"0 0 78 92\" fill=\"none\" xmlns=\"http://www.w3.org/2000/svg\"><path d=\"M75 19.9173C61.68 18.5146 48.28 17.792 34.92 17.792C27 17.792 19.08 18.2171 11.16 19.0672L3 19.9173M25 15.6243L25.88 10.056C26.52 6.01793 27 3 33.76 3H44.24C51 3 51.52 6.18795 52.12 10.0985L53 15.6243M66.3996 33.3493L63.7996 76.1529C63.3596 82.8263 62.9996 88.012 51.8396 88.012H26.1596C14.9996 88.012 14.6396 82.8263 14.1996 76.1529L11.5996 33.3493M32.3184 64.6337H45.6384M29 47.6313H49\" stroke-width=\"6\" stroke-linecap=\"round\" stroke-linejoin=\"round\"/></svg>";

    /// <summary>
    /// Gives an Ok result whose data is the string "delete". The opener sees a result that is not
    /// canceled and carries that data, whereas Cancel yields a canceled result.
    /// </summary>
    private void Delete()
    {
        MudDialog.Close(DialogResult.Ok("delete"));
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudDialog>(0);
        builder.AddAttribute(1, "DialogContent", (RenderFragment)(contentBuilder =>
        {
            contentBuilder.OpenComponent<MudContainer>(0);
            contentBuilder.AddComponentParameter(1, "Class", "dialog-content");
            contentBuilder.AddAttribute(2, "ChildContent", (RenderFragment)(containerBuilder =>
            {
                // When HasImage is false, sequence numbers 0 to 3 simply go unused. The text
                // components keep their own fixed numbers from 4 on, so diffing still matches them
                // between renders with and without the image.
                if (DialogParameters.HasImage)
                {
                    containerBuilder.OpenComponent<MudIcon>(0);
                    containerBuilder.AddComponentParameter(1, "Icon", icon);
                    containerBuilder.AddComponentParameter(2, "ViewBox", "0 0 78 92");
                    containerBuilder.AddComponentParameter(3, "Class", "dialog-image");
                    containerBuilder.CloseComponent();
                }

                containerBuilder.OpenComponent<MudText>(4);
                containerBuilder.AddComponentParameter(5, "Class", "dialog-title dialog-title-text");
                containerBuilder.AddAttribute(6, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(0, DialogParameters.Title)));
                containerBuilder.CloseComponent();

                containerBuilder.OpenComponent<MudText>(7);
                containerBuilder.AddComponentParameter(8, "Class", "dialog-subtitle1-text");
                containerBuilder.AddAttribute(9, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(0, DialogParameters.SubText1)));
                containerBuilder.CloseComponent();

                containerBuilder.OpenComponent<MudText>(10);
                containerBuilder.AddComponentParameter(11, "Class", "dialog-subtitle2-text");
                containerBuilder.AddAttribute(12, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(0, DialogParameters.SubText2)));
                containerBuilder.CloseComponent();
            }));
            contentBuilder.CloseComponent();
        }));
        builder.AddAttribute(2, "DialogActions", (RenderFragment)(actionsBuilder =>
        {
            actionsBuilder.OpenComponent<MudButton>(0);
            actionsBuilder.AddComponentParameter(1, "Color", Color.Secondary);
            actionsBuilder.AddComponentParameter(2, "Variant", Variant.Outlined);
            // Cancel is inherited from the base dialog and cancels the cascaded MudDialogInstance.
            actionsBuilder.AddComponentParameter(3, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
            actionsBuilder.AddAttribute(4, "ChildContent", (RenderFragment)(buttonBuilder => buttonBuilder.AddContent(0, Loc["common.button.cancel"].Value)));
            actionsBuilder.CloseComponent();

            actionsBuilder.OpenComponent<MudButton>(5);
            // Only ButtonAction.Delete gets the error-coloured style. Any other action gets the
            // info style, so the same dialog can confirm steps that don't destroy anything.
            actionsBuilder.AddComponentParameter(6, "Class", DialogParameters.ButtonAction == ButtonAction.Delete ? "mud-button-filled-error-lighten" : "mud-button-filled-info-lighten");
            actionsBuilder.AddComponentParameter(7, "Variant", Variant.Filled);
            actionsBuilder.AddComponentParameter(8, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Delete));
            actionsBuilder.AddAttribute(9, "id", "confirm-delete-button");
            // Null, empty or whitespace-only text such as "" or "  " falls back to the localized
            // "common.button.delete" label. Any other text is shown as given.
            actionsBuilder.AddAttribute(10, "ChildContent", (RenderFragment)(buttonBuilder => buttonBuilder.AddContent(0, string.IsNullOrWhiteSpace(DialogParameters.ConfirmActionButtonText) ? Loc["common.button.delete"].Value : DialogParameters.ConfirmActionButtonText)));
            actionsBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
