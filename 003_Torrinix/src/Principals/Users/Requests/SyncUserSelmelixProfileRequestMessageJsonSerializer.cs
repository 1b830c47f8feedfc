using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;


namespace Torrinix.Principals.Users.Requests {


/// <summary>
/// A Json serializer for SyncUserSelmelixProfileRequestMessages.
/// </summary>
public static class SyncUserSelmelixProfileRequestMessageJsonSerializer
{
/// <summary>
/// Extracts an instance of <see cref="SyncUserSelmelixProfileRequestMessage"/> contained by the element.
/// </summary>
#region snippet_GetSyncUserSelmelixProfileRequestMessageFromElement
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static SyncUserSelmelixProfileRequestMessage GetSyncUserSelmelixProfileRequestMessage( this JsonElement element)
=> new SyncUserSelmelixProfileRequestMessage(element);
#endregion
/// <summary>
/// Extracts an instance of <see cref="SyncUserSelmelixProfileRequestMessage"/> contained by child element <paramref name="propertyName"/>.
/// </summary>
#region snippet_GetSyncUserSelmelixProfileRequestMessageFromElementWithProperty
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static SyncUserSelmelixProfileRequestMessage GetSyncUserSelmelixProfileRequestMessage( this JsonElement element ,  string propertyName)
=> element.GetObject(propertyName, GetSyncUserSelmelixProfileRequestMessage);
#endregion
/// <summary>
/// Extracts an instance of <see cref="SyncUserSelmelixProfileRequestMessage"/> contained by child element <paramref name="propertyName"/>.
/// </summary>
#region snippet_TryGetSyncUserSelmelixProfileRequestMessageFromElement
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static SyncUserSelmelixProfileRequestMessage? TryGetSyncUserSelmelixProfileRequestMessage( this JsonElement element, string propertyName)
=> element.TryGetObject(propertyName,GetSyncUserSelmelixProfileRequestMessage);
#endregion
/// <summary>
/// Extracts a read-only list of <see cref="SyncUserSelmelixProfileRequestMessage"/> contained by the element.
/// </summary>
#region snippet_GetSyncUserSelmelixProfileRequestMessageArrayFromElement
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<SyncUserSelmelixProfileRequestMessage> GetSyncUserSelmelixProfileRequestMessageArray( this JsonElement element)
=> element.GetObjectArray( GetSyncUserSelmelixProfileRequestMessage );
#endregion
/// <summary>
/// Extracts a read-only list of <see cref="SyncUserSelmelixProfileRequestMessage"/> contained by child elements <paramref name="propertyName"/>.
/// </summary>
#region snippet_GetSyncUserSelmelixProfileRequestMessageArrayFromElementWithProperty
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<SyncUserSelmelixProfileRequestMessage> GetSyncUserSelmelixProfileRequestMessageArray( this JsonElement element, string propertyName)
=> element.GetObjectArray(propertyName, GetSyncUserSelmelixProfileRequestMessage );
#endregion
/// <summary>
/// Extracts a read-only list of <see cref="SyncUserSelmelixProfileRequestMessage"/> contained by child elements <paramref name="propertyName"/>.
/// </summary>
#region snippet_TryGetSyncUserSelmelixProfileRequestMessageArrayFromElement
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<SyncUserSelmelixProfileRequestMessage>? TryGetSyncUserSelmelixProfileRequestMessageArray( this JsonElement element, string propertyName)
=> element.TryGetObjectArray(propertyName,  GetSyncUserSelmelixProfileRequestMessage );
#endregion
}
}
