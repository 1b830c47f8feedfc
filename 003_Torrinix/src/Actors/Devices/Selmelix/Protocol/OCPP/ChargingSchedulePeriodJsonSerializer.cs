/*
 * Adds JsonElement extension methods that turn JSON objects into ChargingSchedulePeriod records.
 * The element-only overload calls the internal JsonElement constructor. Every other overload hands
 * that overload to a generic helper as the reader for each object, and the helper handles property
 * lookup and arrays.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

public static class ChargingSchedulePeriodJsonSerializer
{
   /// <summary>
   /// AggressiveInlining asks the JIT to inline these one-line wrappers, which removes the extra
   /// call layer.
   /// </summary>
   [MethodImpl ( MethodImplOptions.AggressiveInlining )]
   public static ChargingSchedulePeriod GetChargingSchedulePeriod ( this JsonElement element)
       => new ( element );


   [MethodImpl ( MethodImplOptions.AggressiveInlining )]
   public static ChargingSchedulePeriod GetChargingSchedulePeriod ( this JsonElement element, string propertyName )
       => element.GetObject ( propertyName, GetChargingSchedulePeriod );


   /// <summary>
   /// Differs from the Get overload above only in the helper it calls and its nullable return type.
   /// </summary>
   [MethodImpl ( MethodImplOptions.AggressiveInlining )]
   public static ChargingSchedulePeriod? TryGetChargingSchedulePeriod ( this JsonElement element, string propertyName )
       => element.TryGetObject ( propertyName, GetChargingSchedulePeriod );


   [MethodImpl ( MethodImplOptions.AggressiveInlining )]
   public static IReadOnlyList<ChargingSchedulePeriod> GetChargingSchedulePeriodArray ( this JsonElement element )
       => element.GetObjectArray ( GetChargingSchedulePeriod );


   [MethodImpl ( MethodImplOptions.AggressiveInlining )]
   public static IReadOnlyList<ChargingSchedulePeriod> GetChargingSchedulePeriodArray ( this JsonElement element, string propertyName )
       => element.GetObjectArray ( propertyName, GetChargingSchedulePeriod );


   /// <summary>
   /// Even the Try form returns a non-nullable list; what an absent property yields is left to
   /// TryGetObjectArray.
   /// </summary>
   [MethodImpl ( MethodImplOptions.AggressiveInlining )]
   public static IReadOnlyList<ChargingSchedulePeriod> TryGetChargingSchedulePeriodArray ( this JsonElement element, string propertyName )
       => element.TryGetObjectArray ( propertyName, GetChargingSchedulePeriod );
}
