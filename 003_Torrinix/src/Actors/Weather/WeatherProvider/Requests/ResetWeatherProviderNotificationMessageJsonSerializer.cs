/*
 * Adds JsonElement extension methods that read ResetWeatherProviderNotificationMessage values. The
 * one-argument reader wraps the notification's internal JSON constructor. The property and array
 * forms hand that reader to the generic GetObject, TryGetObject, GetObjectArray and
 * TryGetObjectArray helpers, which do the lookup and iteration.
 */
#pragma warning disable

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;
using Torrinix.Actors.Weather.WeatherProvider.Requests;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests
{
	public static class ResetWeatherProviderNotificationMessageJsonSerializer
	{
        /// <summary>
        /// Expects the element to be the notification itself, not its parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetWeatherProviderNotificationMessage GetResetWeatherProviderNotificationMessage(this JsonElement element)
        {
            return new ResetWeatherProviderNotificationMessage(element);
        }

        /// <summary>
        /// The result is nullable, so callers must handle a null value; when it arises is up to
        /// GetObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetWeatherProviderNotificationMessage? GetResetWeatherProviderNotificationMessage(this JsonElement element, string propertyName)
        {
            return element.GetObject(propertyName, GetResetWeatherProviderNotificationMessage);
        }

        /// <summary>
        /// Uses the same factory as the Get form; the handling of a missing property is decided by
        /// TryGetObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetWeatherProviderNotificationMessage? TryGetResetWeatherProviderNotificationMessage(this JsonElement element, string propertyName)
        {
            return element.TryGetObject(propertyName, GetResetWeatherProviderNotificationMessage);
        }

        /// <summary>
        /// Each array entry is passed to the single-element reader in turn.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResetWeatherProviderNotificationMessage> GetResetWeatherProviderNotificationMessageArray(this JsonElement element)
        {
            return element.GetObjectArray<ResetWeatherProviderNotificationMessage>(GetResetWeatherProviderNotificationMessage);
        }
        
        /// <summary>
        /// Finds the array under propertyName first, then reads each entry the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResetWeatherProviderNotificationMessage> GetResetWeatherProviderNotificationMessageArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray<ResetWeatherProviderNotificationMessage>(propertyName, GetResetWeatherProviderNotificationMessage );
        }

        /// <summary>
        /// May return null instead of a list, as TryGetObjectArray decides.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResetWeatherProviderNotificationMessage>? TryGetResetWeatherProviderNotificationMessageArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, GetResetWeatherProviderNotificationMessage);
        }


	}
}
