using System.Text.Json;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using static Torrinix.Text.Json.JsonElementExtensions;
#nullable enable

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// JSON read helpers for EnergyReadingsType. Every overload routes through GetEnergyReadingsType,
/// so all paths use the internal JSON constructor, where both readings are optional. A present
/// object with neither property therefore yields an instance whose In and Out are both null. The
/// named overloads leave missing-property handling to the shared GetObject, TryGetObject and array
/// extensions. The unnamed array overload reads the element itself as the array.
/// </summary>
public static class EnergyReadingsTypeJsonSerializer {

     /// <summary>
     /// Deserialize a <see cref="EnergyReadingsTypeJsonSerializer"/> instance from json.
     ///
     /// Defined types:
     ///  - <see cref="EnergyReadingsType"/>
     /// </summary>
     [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static EnergyReadingsType GetEnergyReadingsType(this JsonElement element) => new EnergyReadingsType(element);

     /// <summary>
     /// Deserialize a named <see cref="EnergyReadingsTypeJsonSerializer"/> instance from json.
     ///
     /// Defined types:
     ///  - <see cref="EnergyReadingsType"/>
     /// </summary>
     [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static EnergyReadingsType GetEnergyReadingsType(this JsonElement element, string propertyName) 
          => element.GetObject<EnergyReadingsType>(propertyName, GetEnergyReadingsType);


     /// <summary>
     /// Deserialize a named <see cref="EnergyReadingsTypeJsonSerializer"/> instance from json.
     ///
     /// Defined types:
     ///  - <see cref="EnergyReadingsType"/>
     /// </summary>
     [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static EnergyReadingsType TryGetEnergyReadingsType(this JsonElement element, string propertyName) 
          => element.TryGetObject<EnergyReadingsType>(propertyName, GetEnergyReadingsType);
     /// <summary>
     /// Deserialize a named <see cref="EnergyReadingsTypeJsonSerializer"/> array from json
     ///
     /// Defined types:
     ///  - <see cref="EnergyReadingsType"/>
     /// </summary>
     [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static IReadOnlyList<EnergyReadingsType> GetEnergyReadingsTypeArray(this JsonElement element) 
          => element.GetObjectArray<EnergyReadingsType>( GetEnergyReadingsType);
     /// <summary>
     /// Deserialize an <see cref="EnergyReadingsTypeJsonSerializer"/> array from json
     ///
     /// Defined types:
     ///  - <see cref="EnergyReadingsType"/>
     /// </summary>
     [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static IReadOnlyList<EnergyReadingsType> GetEnergyReadingsTypeArray(this JsonElement element, string propertyName) 
          => element.GetObjectArray<EnergyReadingsType>(propertyName, GetEnergyReadingsType);
     /// <summary>
     /// Deserialize an <see cref="EnergyReadingsTypeJsonSerializer"/> array from json
     ///
     /// Defined types:
     ///  - <see cref="EnergyReadingsType"/>
     /// </summary>
     [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static IReadOnlyList<EnergyReadingsType> TryGetEnergyReadingsTypeArray(this JsonElement element, string propertyName) 
          => element.TryGetObjectArray<EnergyReadingsType>(propertyName, GetEnergyReadingsType);
}
