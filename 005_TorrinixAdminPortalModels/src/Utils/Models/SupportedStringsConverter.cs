using AutoMapper;

namespace Torrinix.AdminPortal.Utils.Models;

/// <summary>A list of requirement strings without empty entries (empty list when none).</summary>
public class SupportedStringsConverter : IValueConverter<IEnumerable<string>?, List<string>>
{
    public List<string> Convert(IEnumerable<string>? sourceMember, ResolutionContext context) =>
        sourceMember?.Where(s => !string.IsNullOrWhiteSpace(s)).ToList() ?? new();
}
