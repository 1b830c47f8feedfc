/*
 * Sets the shared shape of every configuration section: a category, an id, a nullable sync flag
 * and a ConfigState. Each section recomputes its state in ResetConfigState. ConfigBase gets
 * property-change notification from its base class. It leaves equality and state reset to each
 * concrete section, and IsRequiredPropertyMissing defaults to false.
 */
using System;

namespace Torrinix.AdminPortal.Models.ConfigurationSubsystem
{
    public enum ConfigCatagory
    {
        Home = 1,
        HomeEnergyStation,
        Orchestrate,
        /// <summary>
        /// None is zero, so a default or unassigned category reads as None, and Home starts at 1.
        /// </summary>
        None = 0
    };

    public enum ConfigState
    {
        Unknown,
        NotConfigured,
        Configured,
        ConfiguredNotSync,
        ConfiguredNotSaved,
        ErrorOrMissing,
        Loading,
    }

    public interface IConfig : IEquatable<IConfig>
    {
        public ConfigState ConfigState { get; set; }

        public ConfigCatagory Catagory { get; }
        public Guid Id { get; set; }
        public bool? IsSynced { get; set; }

        public void ResetConfigState();
    }

    public abstract class ConfigBase : NotifyPropertyChanged, IConfig
    {
        public virtual bool IsRequiredPropertyMissing => false;

        public bool? IsSynced { get; set; }

        /// <summary>
        /// A new section starts as Loading and keeps that state until a subclass's ResetConfigState
        /// or a caller assigns another.
        /// </summary>
        public ConfigState ConfigState { get; set; } = ConfigState.Loading;

        public Guid Id { get; set; } = Guid.Empty;

        public abstract ConfigCatagory Catagory { get; set; }

        public abstract bool Equals(IConfig obj);

        public abstract void ResetConfigState();
    }
}
