using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;


namespace Torrinix.Principals.Users.Requests {


/// <summary>
/// A Json serializer for SyncUserSelmelixProfileNotificationMessages.
/// </summary>
public static class SyncUserSelmelixProfileNotificationMessageJsonSerializer
{
/// <summary>
/// Deserializes a <see cref="SyncUserSelmelixProfileNotificationMessage"/> contained by the element.
/// </summary>
#region snippet_GetSyncUserSelmelixProfileNotificationMessageFromElement
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static SyncUserSelmelixProfileNotificationMessage GetSyncUserSelmelixProfileNotificationMessage( this JsonElement element)
=> new SyncUserSelmelixProfileNotificationMessage(element);
#endregion
/// <summary>
/// Deserializes a <see cref="SyncUserSelmelixProfileNotificationMessage"/> contained by element with name <paramref name="propertyName"/>.
/// </summary>
#region snippet_GetSyncUserSelmelixProfileNotificationMessageFromElementWithProperty
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static SyncUserSelmelixProfileNotificationMessage GetSyncUserSelmelixProfileNotificationMessage( this JsonElement element ,  string propertyName)
=> element.GetObject(propertyName, GetSyncUserSelmelixProfileNotificationMessage);
#endregion
/// <summary>
/// Deserializes a <see cref="SyncUserSelmelixProfileNotificationMessage"/> contained by element with name <paramref name="propertyName"/>.
/// </summary>
#region snippet_TryGetSyncUserSelmelixProfileNotificationMessageFromElement
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static SyncUserSelmelixProfileNotificationMessage? TryGetSyncUserSelmelixProfileNotificationMessage( this JsonElement element, string propertyName)
=> element.TryGetObject(propertyName,GetSyncUserSelmelixProfileNotificationMessage);
#endregion
/// <summary>
/// Deserializes a read-only list of <see cref="SyncUserSelmelixProfileNotificationMessage"/> contained by element.
/// </summary>
#region snippet_GetSyncUserSelmelixProfileNotificationMessageArrayFromElement
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<SyncUserSelmelixProfileNotificationMessage> GetSyncUserSelmelixProfileNotificationMessageArray( this JsonElement element)
=> element.GetObjectArray( GetSyncUserSelmelixProfileNotificationMessage );
#endregion
/// <summary>
/// Deserializes a read-only list of <see cref="SyncUserSelmelixProfileNotificationMessage"/> contained by property <paramref name="propertyName"/>.
/// </summary>
#region snippet_GetSyncUserSelmelixProfileNotificationMessageArrayFromElementWithProperty
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<SyncUserSelmelixProfileNotificationMessage> GetSyncUserSelmelixProfileNotificationMessageArray( this JsonElement element, string propertyName)
=> element.GetObjectArray(propertyName, GetSyncUserSelmelixProfileNotificationMessage );
#endregion
/// <summary>
/// Deserializes a read-only list of <see cref="SyncUserSelmelixProfileNotificationMessage"/> contained by property <paramref name="propertyName"/>.
/// </summary>
#region snippet_TryGetSyncUserSelmelixProfileNotificationMessageArrayFromElement
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<SyncUserSelmelixProfileNotificationMessage>? TryGetSyncUserSelmelixProfileNotificationMessageArray( this JsonElement element, string propertyName)
=> element.TryGetObjectArray(propertyName,  GetSyncUserSelmelixProfileNotificationMessage );
#endregion
}
}
