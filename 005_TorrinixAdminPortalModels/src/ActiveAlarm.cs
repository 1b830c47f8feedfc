/*
 * Holds one alarm raised on a device: its code, severity, optional source and time, and a date
 * string that only the constructor sets.
 */
using System;

namespace Torrinix.AdminPortal.Models
{
    public class ActiveAlarm
    {
        public ActiveAlarm(string code, SeverityType severity, string source = "", DateTime? time = null, string? date = null)
        {
            Code = code;
            Severity = severity;
            Source = source;
            GeneratedTime = time;
            // A null date becomes an empty string, so DateStr is never null after construction.
            DateStr = date ?? string.Empty;
        }

        public string Code { get; set; }
        public string DateStr { get; private set; }
        public string Description { get; set; } = string.Empty;
        public DateTime? GeneratedTime { get; set; }

        public SeverityType Severity { get; set; }

        public string Source { get; set; }
    }
}
