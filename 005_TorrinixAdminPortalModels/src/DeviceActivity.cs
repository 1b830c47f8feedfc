/*
 * Holds one entry in a device's activity log: category, title, description, who created it and
 * when, stored both as a number and as separate date and time strings.
 */
using System;
using Torrinix.Actors.Devices.Selmelix.Activities;

namespace Torrinix.AdminPortal.Models;

public class DeviceActivity
{
    public DeviceActivity()
    {
    }

    public SelmelixActivityLogCategory ActivityCategory { get; set; }
    public string CreatedBy { get; set; }
    public Guid CreatedById { get; set; }
    public long CreatedOn { get; set; }
    public string CreatedOnDate { get; set; }
    public string CreatedOnTime { get; set; }
    public string Description { get; set; }
    public Guid DeviceId { get; set; }
    public Guid Id { get; set; }
    public string Title { get; set; }
}
