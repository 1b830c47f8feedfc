/*
 * UI model for a group. Name and Description are stored through the base class's Get and Set, and
 * their getters return an empty string instead of null.
 */
using Torrinix.AdminPortal.Models.ConfigurationSubsystem;

namespace Torrinix.AdminPortal.Models;

/// <summary>
/// ViewModel that represent a group in the UI.
/// </summary>
public class Group : NotifyPropertyChanged
{
    public string Description
    {
        get => Get<string>() ?? string.Empty;
        set => Set(value);
    }

    public Guid Id { get; set; }

    public bool IsDefault { get; set; }

    /// <summary>
    /// Stays at DateTime.MinValue until set, so groups with no date sort first when ordering by
    /// date ascending.
    /// </summary>
    public DateTime CreationDate { get; set; } = DateTime.MinValue;

    public string Name
    {
        get => Get<string>() ?? string.Empty;
        set => Set(value);
    }

    public Guid OwnerId { get; set; }
}
