using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Collections; using System.Collections.Concurrent; using System; 


namespace Torrinix.Principals.Users.Requests {

/// <summary>
/// An xml serializer for SyncUserSelmelixProfileRequestMessages.
/// </summary>
public static class SyncUserSelmelixProfileRequestMessageXmlSerializer
{
/// <summary>
/// Extracts an instance of <see cref="SyncUserSelmelixProfileRequestMessage"/> contained by the element.
/// </summary>
#region snippet_GetSyncUserSelmelixProfileRequestMessageFromElement
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static SyncUserSelmelixProfileRequestMessage GetSyncUserSelmelixProfileRequestMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
=> new SyncUserSelmelixProfileRequestMessage( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns") );
#endregion
/// <summary>
/// Extracts an instance of <see cref="SyncUserSelmelixProfileRequestMessage"/> contained by child element <paramref name="propertyName"/>.
/// </summary>
#region snippet_GetSyncUserSelmelixProfileRequestMessageFromElementWithProperty
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static SyncUserSelmelixProfileRequestMessage GetSyncUserSelmelixProfileRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
=> xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSyncUserSelmelixProfileRequestMessageFromElement );
#endregion
/// <summary>
/// Extracts an instance of <see cref="SyncUserSelmelixProfileRequestMessage"/> contained by child element <paramref name="propertyName"/>.
/// </summary>
#region snippet_TryGetSyncUserSelmelixProfileRequestMessageFromElement
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static SyncUserSelmelixProfileRequestMessage? TryGetSyncUserSelmelixProfileRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
=> xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSyncUserSelmelixProfileRequestMessageFromElement );
#endregion
/// <summary>
/// Extracts a read-only list of <see cref="SyncUserSelmelixProfileRequestMessage"/> contained by child elements <paramref name="propertyName"/>.
/// </summary>
#region snippet_GetSyncUserSelmelixProfileRequestMessageArrayFromElement
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<SyncUserSelmelixProfileRequestMessage> GetSyncUserSelmelixProfileRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
=> xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSyncUserSelmelixProfileRequestMessageFromElement ) ;
#endregion
/// <summary>
/// Extracts a read-only list of <see cref="SyncUserSelmelixProfileRequestMessage"/> contained by child elements <paramref name="propertyName"/>.
/// </summary>
#region snippet_TryGetSyncUserSelmelixProfileRequestMessageArrayFromElement
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<SyncUserSelmelixProfileRequestMessage>? TryGetSyncUserSelmelixProfileRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
=> xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSyncUserSelmelixProfileRequestMessageFromElement ) ;
#endregion
}
}
