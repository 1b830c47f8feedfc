/*
 * Holds optional session criteria: charging direction, transaction type and a date range, all null
 * by default. IsNull reports whether every criterion is unset. Filter returns its input unchanged
 * whatever the criteria are.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using System;
using System.Collections.Generic;

namespace Torrinix.AdminPortal.Models.Filters
{
    public class SessionFilter : BaseFilter<SessionFilter>
    {
        /// <summary>
        /// These assignments restate the null defaults the properties already have.
        /// </summary>
        public SessionFilter()
        {
            this.Type = null;
            this.Direction = null;
            this.StartDate = null;
            this.EndDate = null;
        }

        public EvChargingState? Direction { get; set; }
        public DateTimeOffset? EndDate { get; set; }
        public DateTimeOffset? StartDate { get; set; }
        public TransactionType? Type { get; set; }

        public override IEnumerable<SessionFilter> Filter(IEnumerable<SessionFilter> items)
        {
            return items;
        }

        public override bool IsNull()
        {
            return this.Direction == null
                 && this.Type == null
                 && this.StartDate == null
                 && this.EndDate == null;
        }
    }
}
