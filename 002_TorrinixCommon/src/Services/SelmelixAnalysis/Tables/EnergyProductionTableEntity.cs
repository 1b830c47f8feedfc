using Azure;
using Azure.Data.Tables;

namespace Torrinix.Common.Services.SelmelixAnalysis.Tables;

/// <summary>
    /// Represents an energy production data entity in Azure Table Storage, including energy flows, calculated savings, and standard table properties.
    /// </summary>
    public class EnergyProductionTableEntity : IEnergyProductionTableEntity, ITableEntity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnergyProductionTableEntity"/> class.
        /// </summary>
        public EnergyProductionTableEntity()
        {
            // The parameterless constructor leaves the keys empty so the table SDK can create the
            // entity and then fill every property from the stored row; callers must set both keys
            // before writing.
            PartitionKey = string.Empty;
            RowKey = string.Empty;
            Timestamp = default;
            // An ETag built from an empty string is not the wildcard, so a conditional update or
            // delete made with this value would not match a stored row until the ETag is replaced
            // by the one read back.
            ETag = new ETag(string.Empty);
        }

        /// <summary>
        /// Gets or sets the energy input to the ESS (Energy Storage System) in Wh.
        /// </summary>
        public double? EssIn { get; set; }

        /// <summary>
        /// Gets or sets the energy output from the ESS (Energy Storage System) in Wh.
        /// </summary>
        public double? EssOut { get; set; }

        /// <summary>
        /// Gets or sets the AC energy input to the EV (Electric Vehicle) AC charging station in Wh.
        /// </summary>
        public double? EvAcIn { get; set; }

        /// <summary>
        /// Gets or sets the AC energy output from the EV (Electric Vehicle) AC charging station in Wh.
        /// </summary>
        public double? EvAcOut { get; set; }

        /// <summary>
        /// Gets or sets the DC energy input to the EV (Electric Vehicle) DC charging station in Wh.
        /// </summary>
        public double? EvDcIn { get; set; }

        /// <summary>
        /// Gets or sets the DC energy output from the EV (Electric Vehicle) DC charging station in Wh.
        /// </summary>
        public double? EvDcOut { get; set; }

        /// <summary>
        /// Gets or sets the energy input from the grid in Wh.
        /// </summary>
        public double? GridIn { get; set; }

        /// <summary>
        /// Gets or sets the energy output to the grid in Wh.
        /// </summary>
        public double? GridOut { get; set; }

        /// <summary>
        /// Gets or sets the energy input from the home (load) in Wh.
        /// </summary>
        public double? HomeIn { get; set; }

        /// <summary>
        /// Gets or sets the energy output to the home (load) in Wh.
        /// </summary>
        public double? HomeOut { get; set; }

        /// <summary>
        /// Gets or sets the energy input to the PV (solar power system) in Wh.
        /// </summary>
        public double? PvIn { get; set; }

        /// <summary>
        /// Gets or sets the energy output from the PV (solar power system) in Wh.
        /// </summary>
        public double? PvOut { get; set; }

        /// <summary>
        /// Gets or sets the potential CO2 saving due to self-consumption in Kg.
        /// </summary>
        public double? CO2Saving { get; set; }

        /// <summary>
        /// Gets or sets the potential energy saving due to self-consumption in Wh.
        /// </summary>
        public double? EnergySaving { get; set; }

        /// <summary>
        /// Gets or sets the entity tag (ETag) value for optimistic concurrency control.
        /// </summary>
        public ETag ETag { get; set; }

        /// <summary>
        /// Gets or sets the partition key for the entity, used for efficient querying and scalability in Azure Table Storage.
        /// </summary>
        public string PartitionKey { get; set; }

        /// <summary>
        /// Gets or sets the row key for the entity, uniquely identifies the entity within its partition in Azure Table Storage.
        /// </summary>
        public string RowKey { get; set; }

        /// <summary>
        /// Gets or sets the timestamp when the entity was last updated, according to UTC time, as stored in Azure Table Storage.
        /// </summary>
        public DateTimeOffset? Timestamp { get; set; }
    }
