namespace Torrinix.AdminPortal.Models;

/// <summary>
/// View Model class
/// </summary>
public class LabelValue<T>
{
    /// <summary>
    /// Gets or sets the label.
    /// </summary>
    /// <value>
    /// The label.
    /// </value>
    public string Label { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the value.
    /// </summary>
    /// <value>
    /// The value.
    /// </value>
    public T Value { get; set; }
}
