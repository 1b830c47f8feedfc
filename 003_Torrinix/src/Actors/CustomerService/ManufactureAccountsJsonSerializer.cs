/*
 * Extension methods that read ManufactureAccounts from a JsonElement. The base overload calls the
 * internal JSON constructor, and each other method passes it as a factory to the shared Torrinix
 * object and array helpers. Those helpers find a named property or walk an array. The Get and Try
 * variants differ in their return types: the Try forms return nullable results. The methods keep
 * no state, and callers may use them in any order.
 */
using Torrinix.Text.Json;
using System.Buffers;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.CustomerService;

public static class ManufactureAccountsJsonSerializer
{
    /// <summary>
    /// Reads the element itself as a ManufactureAccounts; every other method here uses this as its
    /// factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ManufactureAccounts GetManufactureAccounts(this JsonElement element) => new ManufactureAccounts(element);

    /// <summary>
    /// Finds the named property and builds the record from it with the factory above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ManufactureAccounts GetManufactureAccounts(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetManufactureAccounts);

    /// <summary>
    /// The nullable counterpart of the named read, for a property that may be absent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ManufactureAccounts? TryGetManufactureAccounts(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetManufactureAccounts);

    /// <summary>
    /// Reads the element itself as an array and builds one record per item.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ManufactureAccounts> GetManufactureAccountsArray(this JsonElement element) => element.GetObjectArray(GetManufactureAccounts);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ManufactureAccounts> GetManufactureAccountsArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetManufactureAccounts);

    /// <summary>
    /// The nullable counterpart of the named-array read.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ManufactureAccounts>? TryGetManufactureAccountsArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetManufactureAccounts);
}
