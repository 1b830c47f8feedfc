/*
 * Extension methods on JsonElement that build ForecastUpdateNotificationRequestMessage instances.
 * One overload reads the element itself; the others first select a named property or an array of
 * objects through the Torrinix.Text.Json helpers, then hand each object element to the same
 * constructor, which in turn reads its nested "request" member.
 */
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Requests;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    /// <summary>
    /// The JSON constructor is internal, so these public wrappers are how code in other assemblies
    /// reaches it; each lambda is static, so it captures no state from the call.
    /// </summary>
    public static class ForecastUpdateNotificationRequestMessageJsonSerializer
    {
        /// <summary>
        /// The element passed here must be the message object itself, not its parent, because the
        /// constructor reads its "request" property directly; AggressiveInlining asks the JIT to
        /// inline this one-line wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ForecastUpdateNotificationRequestMessage GetForecastUpdateNotificationRequestMessage(this JsonElement element) => new ForecastUpdateNotificationRequestMessage(element);

        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ForecastUpdateNotificationRequestMessage GetForecastUpdateNotificationRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, static elm => new ForecastUpdateNotificationRequestMessage(elm));


        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ForecastUpdateNotificationRequestMessage TryGetForecastUpdateNotificationRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static elm => new ForecastUpdateNotificationRequestMessage(elm));


        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ForecastUpdateNotificationRequestMessage> GetForecastUpdateNotificationRequestMessageArray(this JsonElement element) => element.GetObjectArray(static elm => new ForecastUpdateNotificationRequestMessage(elm));

        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ForecastUpdateNotificationRequestMessage> GetForecastUpdateNotificationRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, static elm => new ForecastUpdateNotificationRequestMessage(elm));

        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ForecastUpdateNotificationRequestMessage> TryGetForecastUpdateNotificationRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, static elm => new ForecastUpdateNotificationRequestMessage(elm));
    }
}
