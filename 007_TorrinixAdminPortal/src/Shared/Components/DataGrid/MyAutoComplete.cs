using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace Torrinix.AdminPortal.Shared.Components.DataGrid;

/// <summary>
/// MudAutocomplete that also tells, through <see cref="OnSelect"/>, which item the user picked.
/// </summary>
public class MyAutoComplete<T> : MudAutocomplete<T>
{
    /// <summary>Raised with the picked item when the value changes to an item.</summary>
    [Parameter] public EventCallback<T> OnSelect { get; set; }

    protected override async Task SetValueAsync(T value, bool updateText = true, bool force = false)
    {
        var changed = !EqualityComparer<T>.Default.Equals(Value, value);
        await base.SetValueAsync(value, updateText, force);
        if (changed && value is not null)
        {
            await OnSelect.InvokeAsync(value);
            // The page takes the pick into its list: the box is emptied for the next search.
            await ClearAsync();
        }
    }
}
