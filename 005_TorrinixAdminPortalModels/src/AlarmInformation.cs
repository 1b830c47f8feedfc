/*
 * Describes one alarm type: its code, name, severity, optional type, the subsystems it affects and
 * its texts in English and French.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.AdminPortal.Models;

public class AlarmInformation
{
    public IEnumerable<Subsystem> AffectedSubsystem { get; set; } = Enumerable.Empty<Subsystem>();
    public string Code { get; set; } = string.Empty;
    public CultureDescription Description { get; set; } = new("", "");
    public CultureDescription LongDescription { get; set; } = new("", "");
    public string Name { get; set; } = string.Empty;
    public SeverityType Severity { get; set; }
    /// <summary>
    /// This has no initializer, unlike the other descriptions, so it stays null until it is
    /// assigned.
    /// </summary>
    public CultureDescription TechnicalMessage { get; set; }

    public AlarmType? Type { get; set; }

    public CultureDescription UIMessage { get; set; } = new("", "");
}
