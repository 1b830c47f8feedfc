using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.AdminPortal.Models;

/// <summary>
/// Element sort in the device card inbox.
/// </summary>
public class HeaderSort
{
    /// <summary>
    /// Value holds the column sort state as true, false or null. Callback is only stored here; it
    /// is never invoked by this class.
    /// </summary>
    public HeaderSort(string text, bool? value, Action callback, bool disabled)
    {
        ColumnText = text;
        Value = value;
        Callback = callback;
        IsDisabled = disabled;
    }

    /// <summary>
    /// Gets or sets the callback.
    /// </summary>
    /// <value>
    /// The callback.
    /// </value>
    public Action Callback { get; set; }

    /// <summary>
    /// Gets or sets the column text.
    /// </summary>
    /// <value>
    /// The column text.
    /// </value>
    public string ColumnText { get; set; }

    public bool IsDisabled { get; set; }

    /// <summary>
    /// Gets or sets the value.
    /// </summary>
    /// <value>
    /// The value.
    /// </value>
    public bool? Value { get; set; }
}
