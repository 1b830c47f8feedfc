/*
 * Groups one EV-connector, PV, ESS and tariff section. Each starts as a fresh instance, so none is
 * null until it is reassigned.
 */
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HomeEnergyStations;

namespace Torrinix.AdminPortal.Models.ConfigurationSubsystem
{
    public class ConfigEnergyFlow
    {
        public ConfigEvConnectors Ev { get; set; } = new ConfigEvConnectors();
        public ConfigPv Pv { get; set; } = new ConfigPv();
        public ConfigEss Ess { get; set; } = new ConfigEss();
        public Homes.ConfigTariff Tariff { get; set; } = new Homes.ConfigTariff();
    }
}
