using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    /// <summary/>
    public static class ControlStatusCallbackRequestJsonSerializer
    {
        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlStatusCallbackRequest GetControlStatusCallbackRequest(this JsonElement element) => new ControlStatusCallbackRequest(element);

        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlStatusCallbackRequest GetControlStatusCallbackRequest(this JsonElement element, string propertyName) => element.GetObject(propertyName, static elm => new ControlStatusCallbackRequest(elm));        

        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ControlStatusCallbackRequest TryGetControlStatusCallbackRequest(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static elm => new ControlStatusCallbackRequest(elm));
        
        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlStatusCallbackRequest> GetControlStatusCallbackRequestArray(this JsonElement element) => element.GetObjectArray(static elm => new ControlStatusCallbackRequest(elm));
        
        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlStatusCallbackRequest> GetControlStatusCallbackRequestArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, static elm => new ControlStatusCallbackRequest(elm));
        
        /// <summary/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ControlStatusCallbackRequest> TryGetControlStatusCallbackRequestArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, static elm => new ControlStatusCallbackRequest(elm));
    }
}
