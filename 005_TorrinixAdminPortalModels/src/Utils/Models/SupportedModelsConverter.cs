using AutoMapper;
using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.AdminPortal.Utils.Models;

/// <summary>The device models an app version supports, by name (empty list when none).</summary>
public class SupportedModelsConverter : IValueConverter<IEnumerable<DeviceModel>?, List<string>>
{
    public List<string> Convert(IEnumerable<DeviceModel>? sourceMember, ResolutionContext context) =>
        sourceMember?.Select(m => m.ToString()).ToList() ?? new();
}
