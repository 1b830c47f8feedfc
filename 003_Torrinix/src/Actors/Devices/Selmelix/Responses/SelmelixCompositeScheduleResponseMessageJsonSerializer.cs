using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Responses;

	/// <summary>
	/// Json deserializer for <see cref="SelmelixCompositeScheduleResponseMessage"/>
	/// </summary>
    public static class SelmelixCompositeScheduleResponseMessageJsonSerializer
    {
    
        /// <summary>
        /// Deserializes the json element to <see cref="SelmelixCompositeScheduleResponseMessage"/> type.
        /// </summary>
        /// <param name="element">The json element.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixCompositeScheduleResponseMessage GetSelmelixCompositeScheduleResponseMessage(this JsonElement element)
        {
            // The constructor it calls is internal, so this extension is the public way to read
            // one message from an element that holds the message itself, not a property wrapping
            // it. The overloads below take a property name and pass this method as the per-element
            // reader, so a change here alters single, optional and array reads alike.
            return new SelmelixCompositeScheduleResponseMessage(element);
        }
        
        /// <summary>
        /// Deserializes the json element to <see cref="SelmelixCompositeScheduleResponseMessage"/> type.
        /// </summary>
        /// <param name="element">The json element.</param>
        /// <param name="propertyName">The property name to deserialize.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixCompositeScheduleResponseMessage GetSelmelixCompositeScheduleResponseMessage(this JsonElement element, string propertyName)
            => element.GetObject(propertyName, GetSelmelixCompositeScheduleResponseMessage);
        
        /// <summary>
        /// Tries to deserializes the json element to <see cref="SelmelixCompositeScheduleResponseMessage"/> type.
        /// </summary>
        /// <param name="element">The json element.</param>
        /// <param name="propertyName">The property name to deserialize.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixCompositeScheduleResponseMessage? TryGetSelmelixCompositeScheduleResponseMessage(this JsonElement element, string propertyName)
            => element.TryGetObject(propertyName, GetSelmelixCompositeScheduleResponseMessage);
        
        /// <summary>
        /// Deserializes the json element to <see cref="SelmelixCompositeScheduleResponseMessage"/> array type.
        /// </summary>
        /// <param name="element">The json element.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixCompositeScheduleResponseMessage> GetSelmelixCompositeScheduleResponseMessageArray(this JsonElement element)
            => element.GetObjectArray(GetSelmelixCompositeScheduleResponseMessage);

        /// <summary>
        /// Deserializes the json element to <see cref="SelmelixCompositeScheduleResponseMessage"/> array type.
        /// </summary>
        /// <param name="element">The json element.</param>
        /// <param name="propertyName">The property name to deserialize.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixCompositeScheduleResponseMessage> GetSelmelixCompositeScheduleResponseMessageArray(this JsonElement element, string propertyName)
            => element.GetObjectArray(propertyName, GetSelmelixCompositeScheduleResponseMessage);
        
        /// <summary>
        /// Tries to deserializes the json element to <see cref="SelmelixCompositeScheduleResponseMessage"/> array type.
        /// </summary>
        /// <param name="element">The json element.</param>
        /// <param name="propertyName">The property name to deserialize.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixCompositeScheduleResponseMessage>? TryGetSelmelixCompositeScheduleResponseMessageArray(this JsonElement element, string propertyName)
            => element.TryGetObjectArray(propertyName, GetSelmelixCompositeScheduleResponseMessage);
    }
