using AutoMapper;

namespace Torrinix.AdminPortal.Utils.Models;

/// <summary>A read-only list to a list (empty when null).</summary>
public class ListConvertor<TIn, TOut> : IValueConverter<IEnumerable<TIn>?, List<TOut>>
{
    public List<TOut> Convert(IEnumerable<TIn>? sourceMember, ResolutionContext context) =>
        sourceMember?.Cast<TOut>().ToList() ?? new();
}
