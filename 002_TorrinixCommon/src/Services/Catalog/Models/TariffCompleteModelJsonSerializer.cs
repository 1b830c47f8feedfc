/*
 * Public extension methods on JsonElement let code outside this assembly build a
 * TariffCompleteModel from JSON, since the model's JsonElement constructor is internal. The
 * single-object, named-property and array forms all pass GetTariffCompleteModel as the converter
 * to the shared GetObject, TryGetObject and object-array helpers.
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Common.Services.Catalog.Models;

public static class TariffCompleteModelJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffCompleteModel GetTariffCompleteModel(this JsonElement element)
     => new TariffCompleteModel(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffCompleteModel GetTariffCompleteModel(this JsonElement element, string propertyName)
      => element.GetObject(propertyName, GetTariffCompleteModel);

    /// <summary>
    /// This returns a nullable model, unlike the Get form, so callers must handle null rather than
    /// assume a value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffCompleteModel? TryGetTariffCompleteModel(this JsonElement element, string propertyName)
      => element.TryGetObject(propertyName, GetTariffCompleteModel);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffCompleteModel> GetTariffCompleteModelArray(this JsonElement element)
       => element.GetObjectArray(GetTariffCompleteModel);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffCompleteModel> GetTariffCompleteModelArray(this JsonElement element, string propertyName)
       => element.GetObjectArray(propertyName, GetTariffCompleteModel);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffCompleteModel>? TryGetTariffCompleteModelArray(this JsonElement element, string propertyName)
       => element.TryGetObjectArray(propertyName, GetTariffCompleteModel);
}
