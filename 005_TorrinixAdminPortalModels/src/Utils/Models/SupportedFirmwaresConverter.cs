using AutoMapper;

namespace Torrinix.AdminPortal.Utils.Models;

/// <summary>The firmware requirements of an app version as display strings (empty list when none).</summary>
public class SupportedFirmwaresConverter : IValueConverter<IEnumerable<object>?, List<string>>
{
    public List<string> Convert(IEnumerable<object>? sourceMember, ResolutionContext context) =>
        sourceMember?.Where(f => f is not null).Select(f => f.ToString()!).ToList() ?? new();
}
