/*
 * Exposes HomeConfiguration's internal JSON constructor as extension methods on JsonElement. Every
 * overload ends in GetHomeConfiguration(element), which builds one record from an object element.
 * The property-name and array overloads pass that lambda to the shared GetObject, TryGetObject and
 * GetObjectArray helpers together with the property name.
 */
using Torrinix.Actors.Configuration;
using Torrinix.Text;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Home;

public static class HomeConfigurationJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeConfiguration GetHomeConfiguration(this JsonElement element)
        => new HomeConfiguration(element);

    /// <summary>
    /// The lambda parameter reuses the name element. Inside it, element is the value that GetObject
    /// hands over, not the outer parent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeConfiguration GetHomeConfiguration(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, element => element.GetHomeConfiguration());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HomeConfiguration TryGetHomeConfiguration(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, element => element.GetHomeConfiguration());

    /// <summary>
    /// There is no property name here, so the element itself goes to GetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HomeConfiguration> GetHomeConfigurationArray(this JsonElement element)
        => element.GetObjectArray(element => element.GetHomeConfiguration());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HomeConfiguration> GetHomeConfigurationArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, element => element.GetHomeConfiguration());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HomeConfiguration> TryGetHomeConfigurationArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, element => element.GetHomeConfiguration());
}
