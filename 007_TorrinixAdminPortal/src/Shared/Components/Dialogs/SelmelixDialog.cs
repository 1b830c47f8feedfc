/*
 * Base for dialogs. It takes the cascaded MudDialogInstance and a typed parameter object, with
 * both defaulting to new instances, and gives derived dialogs a Cancel method.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.Dialogs;

public abstract class SelmelixDialog<T> : SelmelixComponent where T : new()
{
    [CascadingParameter] public MudDialogInstance MudDialog { get; set; } = new();
    [Parameter] public T DialogParameters { get; set; } = new();

    public void Cancel() => MudDialog.Cancel();
}
