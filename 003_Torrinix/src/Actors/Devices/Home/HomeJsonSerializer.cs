/*
 * Builds Home objects from JSON through extension methods on JsonElement. GetHome(element) calls
 * the Home constructor directly. The named-property and array overloads pass it as a lambda to the
 * shared GetObject, TryGetObject and GetObjectArray helpers, in the same shape
 * HomeConfigurationJsonSerializer uses.
 */
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Home;

public static class HomeJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Home GetHome(this JsonElement element)
        => new Home(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Home GetHome(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, element => element.GetHome());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Home TryGetHome(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, element => element.GetHome());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Home> GetHomeArray(this JsonElement element)
        => element.GetObjectArray(element => element.GetHome());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Home> GetHomeArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, element => element.GetHome());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Home> TryGetHomeArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, element => element.GetHome());

    /// <summary>
    /// Unlike the Home readers above, this extension is visible only inside the assembly. It gives
    /// the HomeController constructor the element as is, with no property lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static HomeController GetHomeController(this JsonElement element)
        => new HomeController(element);
}
