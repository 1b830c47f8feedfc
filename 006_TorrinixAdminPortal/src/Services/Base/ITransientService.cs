namespace Torrinix.AdminPortal.Services.Base;

/// <summary>
/// Marker: AddServices registers the classes that implement an interface deriving from this one.
/// </summary>
public interface ITransientService
{
}
