/*
 * Session view model with nested phases. Phases stays null until assigned, and StartDate and
 * EndDate may be null.
 */
namespace Torrinix.AdminPortal.Models;

/// <summary>
/// View Model class
/// </summary>
public class Session
{
    public string DurationStr { get; set; }
    public long? EndDate { get; set; }
    public string EnergyUsed { get; set; }
    public string Id { get; set; }
    public List<Phase> Phases { get; set; }
    public bool ShowChild { get; set; }
    public long? StartDate { get; set; }
    public string Type { get; set; }
}
