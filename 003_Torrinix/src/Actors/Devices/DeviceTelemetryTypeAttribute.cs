namespace Torrinix.Actors.Devices;

/// <summary>Represents the attribute that marks an interface as a device telemetry type.</summary>
[AttributeUsage(AttributeTargets.Interface, AllowMultiple = false)]
public sealed class DeviceTelemetryTypeAttribute : Attribute
{
    /// <summary>Initializes a new instance of the <see cref="DeviceTelemetryTypeAttribute"/> class.</summary>
    /// <param name="type">An instance of the <see cref="DeviceTelemetryType"/> enumerator.</param>
    public DeviceTelemetryTypeAttribute(DeviceTelemetryType type)
        => Type = type;

    /// <summary>Gets the type of device telemetry.</summary>
    public DeviceTelemetryType Type { get; }
}
