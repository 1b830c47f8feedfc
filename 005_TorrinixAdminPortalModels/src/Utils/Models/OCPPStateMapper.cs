using AutoMapper;

namespace Torrinix.AdminPortal.Utils.Models;

/// <summary>An EV charging state as the device reports it; the value passes unchanged (null stays null).</summary>
public class OCPPStateMapper<T> : IValueConverter<T, T>
{
    public T Convert(T sourceMember, ResolutionContext context) => sourceMember;
}
