/*
 * Holds state shared across the admin portal: the graph client and reconnection flag, the selected
 * device and its configuration, and lookup tables keyed by device, event or user id.
 */
using Torrinix.Actors.Configuration;
using Torrinix.AdminPortal.Models;
using Torrinix.Graph;

namespace Torrinix.AdminPortal.Services;

public class AppData
{
    public TorrinixGraphClient? GraphClient { get; set; }

    public bool ReconnectionStarted { get; set; }

    public Guid CurrentDeviceID { get; set; }

    /// <summary>
    /// Starts as a definition with no components, so it is not null before a real configuration is
    /// set.
    /// </summary>
    public IConfigurationDefinition CurrentConfigs { get; set; } = new ConfigurationDefinition(Enumerable.Empty<IComponentConfiguration>());

    public Dictionary<string, AlarmInformation> EventDictionary { get; set; } = new Dictionary<string, AlarmInformation>();

    public Dictionary<Guid,bool> FrequencyTriggered { get; set; } = new Dictionary<Guid, bool>();

    public Dictionary<string,string> PreviousStatusByDeviceId { get; set; } = new Dictionary<string, string>();

    public Dictionary<Guid, UserRole> UserGroupRoles { get; set; } = new Dictionary<Guid, UserRole>();

    public Dictionary<Guid, bool> UserSupportIsAdmin { get; set; } = new Dictionary<Guid, bool>();
}
