using AutoMapper;
using Torrinix.Actors;
using Torrinix.AdminPortal.Models;

namespace Torrinix.AdminPortal.Utils.Models;

/// <summary>The SDK's English/French text to the portal's CultureDescription (empty texts when absent).</summary>
public class CulturableMapper : IValueConverter<ICultureInformation?, CultureDescription>
{
    public CultureDescription Convert(ICultureInformation? sourceMember, ResolutionContext context) =>
        new(sourceMember?.CultureEnglish ?? string.Empty, sourceMember?.CultureFrench ?? string.Empty);
}
