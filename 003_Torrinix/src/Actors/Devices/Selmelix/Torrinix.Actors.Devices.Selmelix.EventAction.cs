#nullable enable

using System.Text.Json;
using Torrinix.Text.Json;
using System.Xml.Serialization;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// JSON read helpers for EventAction. Each delegates to the shared JsonElement extensions and
/// passes GetEventAction as the per-object reader, so every overload builds instances through the
/// same EventAction(JsonElement) constructor. The Get and TryGet pairs differ only in which shared
/// extension they call, so a missing property is handled however GetObject or TryGetObject handle
/// it. The array forms take either the element itself or a named property. Keep the names and
/// signatures, because callers reach them as extension methods on JsonElement.
/// </summary>
public static class EventActionJsonSerializer {

     /// <summary>
     /// Deserialize a <see cref="EventActionJsonSerializer"/> instance from json.
     ///
     /// Defined types:
     ///  - <see cref="EventAction"/>
     /// </summary>
     [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static EventAction GetEventAction(this JsonElement element) => new EventAction(element);

     /// <summary>
     /// Deserialize a named <see cref="EventActionJsonSerializer"/> instance from json.
     ///
     /// Defined types:
     ///  - <see cref="EventAction"/>
     /// </summary>
     [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static EventAction GetEventAction(this JsonElement element, string propertyName) 
          => element.GetObject<EventAction>(propertyName, GetEventAction);


     /// <summary>
     /// Deserialize a named <see cref="EventActionJsonSerializer"/> instance from json.
     ///
     /// Defined types:
     ///  - <see cref="EventAction"/>
     /// </summary>
     [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static EventAction TryGetEventAction(this JsonElement element, string propertyName) 
          => element.TryGetObject<EventAction>(propertyName, GetEventAction);
     /// <summary>
     /// Deserialize a named <see cref="EventActionJsonSerializer"/> array from json
     ///
     /// Defined types:
     ///  - <see cref="EventAction"/>
     /// </summary>
     [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static IReadOnlyList<EventAction> GetEventActionArray(this JsonElement element) 
          => element.GetObjectArray<EventAction>( GetEventAction);
     /// <summary>
     /// Deserialize an <see cref="EventActionJsonSerializer"/> array from json
     ///
     /// Defined types:
     ///  - <see cref="EventAction"/>
     /// </summary>
     [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static IReadOnlyList<EventAction> GetEventActionArray(this JsonElement element, string propertyName) 
          => element.GetObjectArray<EventAction>(propertyName, GetEventAction);
     /// <summary>
     /// Deserialize an <see cref="EventActionJsonSerializer"/> array from json
     ///
     /// Defined types:
     ///  - <see cref="EventAction"/>
     /// </summary>
     [MethodImpl(MethodImplOptions.AggressiveInlining)]
     public static IReadOnlyList<EventAction> TryGetEventActionArray(this JsonElement element, string propertyName) 
          => element.TryGetObjectArray<EventAction>(propertyName, GetEventAction);
}
